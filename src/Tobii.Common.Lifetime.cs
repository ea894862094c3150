namespace Tobii.Internal.BuildInfo
{
    using System;
    using System.Globalization;

    /// <summary>Version Number</summary>
    internal static class VersionInfo
    {
        /// <summary>The version info for "Major".</summary>
        public const string Major = "2";

        /// <summary>The version info for "Minor".</summary>
        public const string Minor = "5";

        /// <summary>The version info for "Release".</summary>
        public const string Release = "0";

        /// <summary>The version info for "Build".</summary>
        public const string Build = "47";

        /// <summary>The version info for "Prefix".</summary>
        public const string Prefix = "";

        /// <summary>The version info for "Postfix".</summary>
        public const string Postfix = "";

        /// <summary>The version info for "BuildDate".</summary>
        public const string BuildDate = "2017-04-22";

        /// <summary>The version info for "BuildTime".</summary>
        public const string BuildTime = "09:24";

        /// <summary>The version info for "RevisionNumber".</summary>
        public const string RevisionNumber = "bae031de99ad99d4575e21bde9a4213c92de9aea";

        /// <summary>The version info for "ChangeList".</summary>
        public const string ChangeList = "bae031de99ad99d4575e21bde9a4213c92de9aea";

        /// <summary>The version info for "Platform".</summary>
        public const string Platform = "AnyCPU";

        /// <summary>The version info for "Configuration".</summary>
        public const string Configuration = "Release";

        /// <summary>The version info for "DeveloperBuildRevision".</summary>
        public const string DeveloperBuildRevision = "65534";

        /// <summary>The version info for "BuildName".</summary>
        public const string BuildName = "2.5.0.47";

        /// <summary>Gets the build number.</summary>
        public static string BuildNumber
        {
            get
            {
                // With these constants this gives "2.5.0", without Build.
                return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", Major, Minor, Release);
            }
        }

        /// <summary>Gets the assembly version.</summary>
        public static string AssemblyVersion
        {
            get
            {
                return BuildNumber;
            }
        }

        /// <summary>Gets the full build number.</summary>
        public static string FullBuildNumber
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", BuildNumber, Build);
            }
        }

        /// <summary>Gets a value indicating whether it's a developer build.</summary>
        /// <value>Returns true if it's a developer build, false otherwise.</value>
        public static bool IsDeveloperBuild
        {
            get
            {
                // Ordinal string comparison. With these constants "47" differs from "65534", so
                // this is false.
                return Build.Equals(DeveloperBuildRevision);
            }
        }

        /// <summary>Gets the version.</summary>
        /// <value>The version.</value>
        public static string Version
        {
            get
            {
                return BuildNumber;
            }
        }
    }
}
namespace Tobii.Common.Lifetime
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    
    /// <summary>
    /// Base class for implementing IDisposable. Greatly simplifies the process of correctly disposing managed and
    /// unmanaged resources. Automatically handles thread interlocking and protects against multiple releases and
    /// finalisation.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        /// <summary>
        /// 0 while live, 1 once release has been claimed. Only the CompareExchange below changes
        /// it, and it is never reset.
        /// </summary>
        private int _isDisposed;

        /// <summary>
        /// Releases all resources.
        /// </summary>
        ~DisposableBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gets a value indicating whether this object has been disposed.
        /// </summary>
        public bool IsDisposed
        {
            // Becomes true as soon as release is claimed, which is before the release hooks have
            // finished.
            get { return _isDisposed == 1; }
        }

        /// <summary>
        /// Dispose this object
        /// </summary>
        /// <param name="isDisposingManagedResources">Whether to dispose managed resources or not</param>
        protected virtual void Dispose(bool isDisposingManagedResources)
        {
            //if we haven't already freed resources using thread interlocking
            if (Interlocked.CompareExchange(ref _isDisposed, 1, 0) == 1)
            {
                // A second caller returns here: a repeated Dispose, a racing thread, or the
                // finalizer after an explicit Dispose. Each release hook therefore runs at most
                // once per object.
                return;
            }

            if(isDisposingManagedResources)
            {
                // Runs only on the explicit Dispose path. In the finalizer, other managed objects
                // this one references may already have been finalized.
                DisposeManagedResources();
            }

            // Runs on both paths, after the managed hook when that one runs.
            DisposeNativeResources();
        }

        /// <summary>
        /// Dispose method that will always called unless the GC has called the finalizer.
        /// </summary>
        [DebuggerStepThrough]
        public void Dispose()
        {
            Dispose(true);
            // If Dispose(true) throws, this is skipped and the finalizer still runs, but it does
            // nothing because the flag is already set.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called only when Dispose is called, not when the GC finalizes the object.
        /// </summary>
        protected virtual void DisposeManagedResources()
        {
        }

        /// <summary>
        /// Always called if dispose called or GC finalized.
        /// </summary>
        protected virtual void DisposeNativeResources()
        {
        }
    }
}
