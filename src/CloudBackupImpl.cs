/*
 * Import registers a new instance of this class with CloudBackupUtil as its cloud-backup
 * implementation.
 */
using FrimaEngine;

public class CloudBackupImpl : CloudBackupUtil.ICloudBackup
{

	public static void Import()
	{
		CloudBackupUtil.SetCloudBackupImpl(new CloudBackupImpl());
	}




	public void ResetNoBackupFlag(string aPath)
	{
	}

	public void SetNoBackupFlag(string aPath)
	{
	}
}
