using System.Reflection;
using Tobii.Internal.BuildInfo;

// Attributes take only constants, so these are built from VersionInfo's constants, not its properties.
[assembly: AssemblyVersion(VersionInfo.Major + "." + VersionInfo.Minor + "." + VersionInfo.Release)]
[assembly: AssemblyFileVersion(VersionInfo.BuildName)]
