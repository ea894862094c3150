/*
 * Shows three ways a DisposableBase subclass gets torn down, each hook printing its object's name:
 * a using block, an explicit Dispose called twice, and an object left to the garbage collector. It
 * first prints the version of the assembly that holds DisposableBase.
 */
namespace Example
{
    using System;
    using System.Runtime.CompilerServices;
    using Tobii.Common.Lifetime;

    /// <summary>
    /// A resource holder derived from DisposableBase: its hooks print when they run.
    /// </summary>
    internal sealed class Resource : DisposableBase
    {
        private readonly string _name;

        public Resource(string name)
        {
            _name = name;
        }

        protected override void DisposeManagedResources()
        {
            Console.WriteLine(_name + ": DisposeManagedResources");
        }

        protected override void DisposeNativeResources()
        {
            Console.WriteLine(_name + ": DisposeNativeResources");
        }
    }

    internal static class Program
    {
        private static void Main()
        {
            Console.WriteLine("Tobii.Common.Lifetime " + typeof(DisposableBase).Assembly.GetName().Version);

            using (new Resource("first, by using"))
            {
            }

            // The second Dispose shows whether the hooks run again, and IsDisposed is read after
            // both calls.
            var second = new Resource("second, Dispose twice");
            second.Dispose();
            second.Dispose();
            Console.WriteLine("second IsDisposed: " + second.IsDisposed);

            // The third object is created in a method that is not inlined, so nothing in Main
            // still references it; forcing a collection and then waiting for finalizers lets its
            // finalizer run before Main returns.
            LeaveUndisposed();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LeaveUndisposed()
        {
            new Resource("third, by the garbage collector");
        }
    }
}
