// Stand-in for the Unity engine's static services. The values the engine would own (the data path,
// play mode, the frame's delta time) are set by the program that plays the engine's part.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void LogError(object a_Message, Object a_Context)
		{
			Console.Error.WriteLine(a_Message);
		}
	}

	public static class Application
	{
		public static string persistentDataPath { get; set; }

		public static bool isPlaying { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string a_MenuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type a_Type)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
