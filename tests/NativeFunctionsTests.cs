using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The application name, bundle version and free space, through the Java bridge of a device that
/// has the game installed. NativeFunctions keeps what it read for the whole run, so every test
/// installs the same application.
/// </summary>
public class NativeFunctionsTests
{
	public NativeFunctionsTests()
	{
		AndroidDevice.PackageName = "org.example.game";
		AndroidDevice.ApplicationLabel = "Example Game";
		AndroidDevice.VersionName = "1.2.3";
		Application.persistentDataPath = Path.GetTempPath();
	}

	[Fact]
	public void TheInstalledApplicationsLabelAndVersion()
	{
		Assert.Equal("Example Game", NativeFunctions.GetApplicationName());
		Assert.Equal("1.2.3", NativeFunctions.GetBundleVersion());
	}

	[Fact]
	public void TheNameAndVersionAreReadOnce()
	{
		NativeFunctions.GetBundleVersion();
		AndroidDevice.ApplicationLabel = "Renamed";
		AndroidDevice.VersionName = "9.9";
		Assert.Equal("Example Game", NativeFunctions.GetApplicationName());
		Assert.Equal("1.2.3", NativeFunctions.GetBundleVersion());
	}

	[Fact]
	public void FreeSpaceOfTheDataPathsFileSystemBeforeAndFromApiLevel18()
	{
		long l_Free = new DriveInfo(Application.persistentDataPath).AvailableFreeSpace;
		AndroidDevice.ApiLevel = 18;
		ulong l_FromBytes = NativeFunctions.GetStorageFreeSpace();
		AndroidDevice.ApiLevel = 17;
		ulong l_FromBlocks = NativeFunctions.GetStorageFreeSpace();
		AndroidDevice.ApiLevel = 18;
		Assert.InRange((long)l_FromBytes, l_Free - (1 << 26), l_Free + (1 << 26));
		Assert.InRange((long)l_FromBlocks, l_Free - (1 << 26), l_Free + (1 << 26));
	}
}
