// Stand-in for Unity's Java bridge on an Android device that has this game installed. It answers
// only the calls that NativeFunctions makes; any other class, method or field throws, as the bridge
// does for a missing one. What the installed APK's manifest would give is set in AndroidDevice by
// the program that plays the device. StatFs reads the real file system that holds its path.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	/// <summary>
	/// Stand-in only: the device and the installed application, as set by the example or a test.
	/// </summary>
	public static class AndroidDevice
	{
		public static string PackageName;
		public static string ApplicationLabel;
		public static string VersionName;

		/// <summary>
		/// Below 18, StatFs has no getAvailableBytes.
		/// </summary>
		public static int ApiLevel = 18;
	}

	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string a_Message) : base(a_Message)
		{
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		string m_ClassName;
		object m_Value;

		/// <summary>
		/// statvfs: f_frsize and f_bavail are the second and fifth words.
		/// </summary>
		ulong[] m_StatVfs = new ulong[16];

		[DllImport("libc", SetLastError = true)]
		static extern int statvfs(string a_Path, [Out] ulong[] a_Buffer);

		protected AndroidJavaObject()
		{
		}

		public AndroidJavaObject(string a_ClassName, params object[] a_Args)
		{
			if (a_ClassName != "android.os.StatFs")
			{
				throw new AndroidJavaException("java.lang.ClassNotFoundException: " + a_ClassName);
			}
			m_ClassName = a_ClassName;
			if (statvfs((string)a_Args[0], m_StatVfs) != 0)
			{
				throw new AndroidJavaException("java.lang.IllegalArgumentException: Invalid path: " + a_Args[0]);
			}
		}

		protected static AndroidJavaObject Make(string a_ClassName, object a_Value)
		{
			return new AndroidJavaObject() { m_ClassName = a_ClassName, m_Value = a_Value };
		}

		public T Call<T>(string a_MethodName, params object[] a_Args)
		{
			return (T)Answer(m_ClassName + "." + a_MethodName, a_Args);
		}

		public T Get<T>(string a_FieldName)
		{
			if (m_ClassName == "android.content.pm.PackageInfo" && a_FieldName == "versionName")
			{
				return (T)(object)AndroidDevice.VersionName;
			}
			throw new AndroidJavaException("java.lang.NoSuchFieldError: " + m_ClassName + "." + a_FieldName);
		}

		public void Dispose()
		{
		}

		object Answer(string a_Call, object[] a_Args)
		{
			switch (a_Call)
			{
				case "android.app.Activity.getApplicationContext":
					return Make("android.content.Context", null);
				case "android.app.Activity.getPackageManager":
					return Make("android.content.pm.PackageManager", null);
				case "android.content.Context.getPackageName":
					return AndroidDevice.PackageName;
				case "android.content.pm.PackageManager.getApplicationInfo":
					return Make("android.content.pm.ApplicationInfo", Installed(a_Args[0]));
				case "android.content.pm.PackageManager.getApplicationLabel":
					return Make("java.lang.CharSequence", AndroidDevice.ApplicationLabel);
				case "android.content.pm.PackageManager.getPackageInfo":
					return Make("android.content.pm.PackageInfo", Installed(a_Args[0]));
				case "java.lang.CharSequence.toString":
					return m_Value;
				case "android.os.StatFs.getAvailableBytes":
					if (AndroidDevice.ApiLevel < 18)
					{
						break;
					}
					return (long)(m_StatVfs[4] * m_StatVfs[1]);
				case "android.os.StatFs.getAvailableBlocks":
					return (int)m_StatVfs[4];
				case "android.os.StatFs.getBlockSize":
					return (int)m_StatVfs[1];
			}
			throw new AndroidJavaException("java.lang.NoSuchMethodError: " + a_Call);
		}

		/// <summary>
		/// Only this game is installed: any other package is not found.
		/// </summary>
		static string Installed(object a_PackageName)
		{
			if ((string)a_PackageName != AndroidDevice.PackageName)
			{
				throw new AndroidJavaException("android.content.pm.PackageManager$NameNotFoundException: " + a_PackageName);
			}
			return (string)a_PackageName;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string a_ClassName)
		{
			if (a_ClassName != "com.unity3d.player.UnityPlayer")
			{
				throw new AndroidJavaException("java.lang.ClassNotFoundException: " + a_ClassName);
			}
		}

		public T GetStatic<T>(string a_FieldName)
		{
			if (a_FieldName != "currentActivity")
			{
				throw new AndroidJavaException("java.lang.NoSuchFieldError: com.unity3d.player.UnityPlayer." + a_FieldName);
			}
			return (T)(object)Make("android.app.Activity", null);
		}
	}
}
