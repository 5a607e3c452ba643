// Replacement of the FrimaEngine library's cloud backup entry point, written from its callers: the
// game registers its implementation, and the engine's flag calls are handed to it.
namespace FrimaEngine
{
	public static class CloudBackupUtil
	{
		public interface ICloudBackup
		{
			void SetNoBackupFlag(string a_Path);

			void ResetNoBackupFlag(string a_Path);
		}

		static ICloudBackup s_Impl;

		public static void SetCloudBackupImpl(ICloudBackup a_Impl)
		{
			s_Impl = a_Impl;
		}

		public static void SetNoBackupFlag(string a_Path)
		{
			s_Impl.SetNoBackupFlag(a_Path);
		}

		public static void ResetNoBackupFlag(string a_Path)
		{
			s_Impl.ResetNoBackupFlag(a_Path);
		}
	}
}
