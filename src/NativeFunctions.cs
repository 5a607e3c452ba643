/*
 * Reads Android app and storage details through Unity's Java bridge. Bundle version and
 * application name are cached in static fields that one package-manager lookup fills together, run
 * when a getter finds its field empty. Free space is queried afresh on every call.
 */
using UnityEngine;

///---------------------------------------------------------------------------------
/// <summary> Plugins for native function ( Android ) </summary>
///---------------------------------------------------------------------------------
public static class NativeFunctions
{
	/// <summary>
	/// Empty means not fetched yet, so a fetched value that is itself empty is looked up again on
	/// the next call.
	/// </summary>
	static string bundle = string.Empty;
	static string app = string.Empty;
	
	public static string GetBundleVersion ()
	{
		if (bundle == string.Empty)
		{
			FetchAndroidInfos();
		}

		return bundle;
	}

	public static string GetApplicationName()
	{
		if (app == string.Empty)
		{
			FetchAndroidInfos();
		}
		
		return app;
	}

	public static ulong GetStorageFreeSpace()
	{
		return (ulong)GetFreeSpaceAndroid();
	}


	#region ------------------------------------ ANDROID


	/// <summary>
	/// Bytes free on the volume holding persistentDataPath, read from a Java StatFs built for that
	/// path.
	/// </summary>
	static long GetFreeSpaceAndroid()
	{
		long spaceAvailable = 0;

		using (AndroidJavaObject stat = new AndroidJavaObject("android.os.StatFs", Application.persistentDataPath))
		{
			// getAvailableBytes is tried first; if that call throws, the catch rebuilds the figure
			// from block count and block size.
			try
			{
				//API 18 EXCEPTION
				spaceAvailable = stat.Call<long>("getAvailableBytes");
			}
			catch (System.Exception)
			{
				int l_availableBlock = stat.Call<int>("getAvailableBlocks");
				int l_blockSize = stat.Call<int>("getBlockSize");
				// The block count is cast before multiplying so the product cannot overflow int.
				// Example: 2,000,000 blocks of 4096 bytes is 8,192,000,000.
				spaceAvailable = (long)l_availableBlock * l_blockSize;
			}


		}

		return spaceAvailable;
	}


	/// <summary>
	/// Walks from UnityPlayer.currentActivity to the package name, then asks the package manager
	/// for the app label and versionName; each Java reference is released by its using block.
	/// </summary>
	static void FetchAndroidInfos () 
	{
		using (var UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (var currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity") )
			{

				using (var context = currentActivity.Call<AndroidJavaObject>("getApplicationContext") )
				{
					string packageName = context.Call<string>("getPackageName");
					
					using (var packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager") )
					{
						using (var appInfo = packageManager.Call<AndroidJavaObject>("getApplicationInfo", packageName, 0) ) {
							using (var appLabel = packageManager.Call<AndroidJavaObject>("getApplicationLabel", appInfo) ) {
								app = appLabel.Call<string>("toString");
							}
						}
						
						using (var packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, 0) ) {
							bundle = packageInfo.Get<string>("versionName");
						}
					}
				}
				
			}
		}
	}


	#endregion -----------------------------------( ANDROID )-----------------------------------
}
