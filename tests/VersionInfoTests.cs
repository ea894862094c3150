/*
 * Checks VersionInfo's build constants and the version they stamp on the DisposableBase assembly.
 */
namespace Tobii.Common.Lifetime.Tests
{
    using System;
    using Tobii.Internal.BuildInfo;
    using Xunit;

    public class VersionInfoTests
    {
        [Fact]
        public void AssemblyIsStampedFromVersionInfo()
        {
            Assert.Equal("2.5.0", VersionInfo.Version);
            Assert.Equal("2.5.0.47", VersionInfo.FullBuildNumber);
            Assert.False(VersionInfo.IsDeveloperBuild);
            // AssemblyVersion receives three parts from Major.Minor.Release, so the revision reads
            // back as 0.
            Assert.Equal(new Version(2, 5, 0, 0), typeof(DisposableBase).Assembly.GetName().Version);
        }
    }
}
