/*
 * Tests DisposableBase through Recorder, which appends "managed" or "native" to a shared list as
 * each hook runs. The assertions fix the order and count of hook calls: explicit Dispose runs
 * managed then native, and repeated or parallel calls add nothing. Finalization alone yields only
 * native. Drop builds the recorder out of the caller's reach so a forced collection can finalize
 * it.
 */
namespace Tobii.Common.Lifetime.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Xunit;

    public class DisposableBaseTests
    {
        private sealed class Recorder : DisposableBase
        {
            /// <summary>
            /// The caller's list is kept by reference, so a test can still read the log after the
            /// recorder itself is unreachable.
            /// </summary>
            private readonly List<string> _log;

            public Recorder(List<string> log)
            {
                _log = log;
            }

            protected override void DisposeManagedResources()
            {
                _log.Add("managed");
            }

            protected override void DisposeNativeResources()
            {
                _log.Add("native");
            }
        }

        [Fact]
        public void Dispose_RunsManagedThenNativeOnce()
        {
            var log = new List<string>();
            var recorder = new Recorder(log);
            Assert.False(recorder.IsDisposed);

            recorder.Dispose();
            recorder.Dispose();

            Assert.True(recorder.IsDisposed);
            Assert.Equal(new[] { "managed", "native" }, log);
        }

        [Fact]
        public void Dispose_FromManyThreadsAtOnce_RunsEachHookOnce()
        {
            var log = new List<string>();
            var recorder = new Recorder(log);

            // Sixteen iterations, possibly on several threads, race to dispose; the log must still
            // hold each hook exactly once.
            Parallel.For(0, 16, _ => recorder.Dispose());

            Assert.Equal(new[] { "managed", "native" }, log);
        }

        [Fact]
        public void Finalizer_RunsOnlyNative()
        {
            var log = new List<string>();
            Drop(log, dispose: false);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.Equal(new[] { "native" }, log);
        }

        [Fact]
        public void Finalizer_AfterDispose_RunsNoHookAgain()
        {
            var log = new List<string>();
            // Dispose logs both entries first, so the finalizer must add none and the list stays
            // at two.
            Drop(log, dispose: true);
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.Equal(new[] { "managed", "native" }, log);
        }

        /// <summary>
        /// Not inlined, so no caller frame holds the recorder once Drop returns, letting the
        /// caller's GC.Collect finalize it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Drop(List<string> log, bool dispose)
        {
            var recorder = new Recorder(log);
            if (dispose)
            {
                recorder.Dispose();
                // Dispose suppresses finalization; undo that so the finalizer meets the disposed flag.
                GC.ReRegisterForFinalize(recorder);
            }
        }
    }
}
