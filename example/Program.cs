/*
 * Acts as the engine for a console run of the game's scripts. Main builds GameObjects, adds
 * components, sends lifecycle and NGUI messages by name through GameObject.SendMessage, and prints
 * what is visible after each step. The sections run in this order: a sprite animation, a scroll
 * list's camera drag, screen input switching, cloud backup flag calls, and finally application
 * info and free space read through the Java bridge. Static values set along the way (Application,
 * Time, UICamera.currentTouch, AndroidDevice) stay set for every later section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FrimaEngine;
using UnityEngine;

/// <summary>
/// Plays the engine's part: makes the GameObjects and components a scene would hold, sends them
/// Unity's and NGUI's messages, and prints what the scripts do.
/// </summary>
public static class Program
{
	/// <summary>
	/// The target of the animation's event.
	/// </summary>
	class StepListener : MonoBehaviour
	{
		/// <summary>
		/// This method is private, but GameObject.Send also searches non-public instance methods,
		/// so a call by name still reaches it.
		/// </summary>
		void OnStep()
		{
			Console.WriteLine("  event: OnStep ran on " + name);
		}
	}

	/// <summary>
	/// Each sprite name becomes one FrameInfo, held for FrameInfo's default of one frame and with
	/// no events; every animation built here runs at 10 FPS.
	/// </summary>
	static OptionAnimation Animation(OptionAnimation.TypePlayAnimation a_Type, bool a_Loop, params string[] a_Sprites)
	{
		OptionAnimation l_Animation = new OptionAnimation() { m_FPS = 10, m_Loop = a_Loop, m_TypeAnime = a_Type };
		foreach (string l_Sprite in a_Sprites)
		{
			l_Animation.m_SpriteNames.Add(new FrameInfo() { m_NameFrame = l_Sprite });
		}
		return l_Animation;
	}

	/// <summary>
	/// Update is sent once per loop pass, standing for one frame, and every pass sees the same
	/// Time.deltaTime set in Main because nothing here advances it.
	/// </summary>
	static void PlayFrames(GameObject a_Object, UISprite a_Sprite, int a_Count)
	{
		for (int i = 0; i < a_Count; i++)
		{
			a_Object.SendMessage("Update");
			Console.WriteLine("  frame " + i + ": " + a_Sprite.spriteName);
		}
	}

	public static void Main()
	{
		Console.WriteLine("Sprite animation");
		// These are plain static properties that keep the last value assigned, so they must be set
		// before any script reads them.
		Application.isPlaying = true;
		Time.deltaTime = 0.125f;
		GameObject l_Hero = new GameObject("Hero");
		UISprite l_Sprite = l_Hero.AddComponent<UISprite>();
		UISpriteAnimationFrima l_Animation = l_Hero.AddComponent<UISpriteAnimationFrima>();
		// Reset is called directly on the new component, and the print shows the names it leaves
		// before the lists below replace them.
		l_Animation.Reset();
		Console.WriteLine("  after Reset: " + string.Join(", ", l_Animation.NamesAnumation));
		// The names are listed in the same order as OptionsAnimation, so the name at each index
		// goes with the animation built at that index.
		l_Animation.NamesAnumation = new List<string>() { "walk", "jump" };
		l_Animation.OptionsAnimation = new List<OptionAnimation>()
		{
			Animation(OptionAnimation.TypePlayAnimation.Normal, true, "walk_0", "walk_1", "walk_2"),
			Animation(OptionAnimation.TypePlayAnimation.Pingpong, false, "jump_0", "jump_1", "jump_2"),
		};
		GameObject l_Listener = new GameObject("Listener");
		l_Listener.AddComponent<StepListener>();
		// The event is registered before Start and before any frame plays.
		l_Animation.SetEventOnAnimation("walk", 1, l_Listener, "OnStep");
		// Start goes through SendMessage, so it reaches each component on Hero that has a
		// parameterless Start.
		l_Hero.SendMessage("Start");
		Console.WriteLine("  start: " + l_Sprite.spriteName);
		PlayFrames(l_Hero, l_Sprite, 7);
		Console.WriteLine("  PlayAnimation(\"jump\"), Pingpong, once:");
		l_Animation.PlayAnimation("jump");
		PlayFrames(l_Hero, l_Sprite, 10);
		Console.WriteLine("  PlayAnimation(0) after it stopped:");
		l_Animation.PlayAnimation(0);
		PlayFrames(l_Hero, l_Sprite, 2);
		Console.WriteLine("  PlayAnimation(\"run\"), which it doesn't have:");
		l_Animation.PlayAnimation("run");

		Console.WriteLine("Scroll list drag");
		GameObject l_Camera = new GameObject("ListCamera");
		UIDraggableScrollCamera l_Draggable = l_Camera.AddComponent<UIDraggableScrollCamera>();
		PanelScroll l_Panel = new GameObject("List").AddComponent<PanelScroll>();
		l_Panel.ViewPort = l_Panel.gameObject.AddComponent<UIViewport>();
		l_Panel.ViewPort.sourceCamera = l_Camera.AddComponent<Camera>();
		l_Draggable.ScrollRef = l_Panel;
		// Under parents the element to the camera before sending Awake, so the element's component
		// wakes with the camera already above it.
		GameObject l_Element = Under(l_Camera, "Element");
		// This first gesture runs while the panel has no swap object.
		Send(l_Element, "OnPress", true, l_Camera);
		Send(l_Element, "OnDrag", new Vector2(0f, 30f), l_Camera);
		Send(l_Element, "OnScroll", 1f, l_Camera);
		Send(l_Element, "OnPress", false, l_Camera);
		// The background element's component becomes the swap object for the second gesture.
		l_Panel.m_SwapDragScrollObject = Under(l_Camera, "ListBackground").GetComponent<UIDragScrollCamera>();
		// Nothing else here fills currentTouch, so it is set before OnDragStart, with all four
		// fields on the pressed element.
		UICamera.currentTouch = new UICamera.MouseOrTouch() { pressed = l_Element, dragged = l_Element, current = l_Element, last = l_Element };
		Send(l_Element, "OnPress", true, l_Camera);
		Send(l_Element, "OnDragStart", null, l_Camera);
		Console.WriteLine("  the touch now goes to " + UICamera.currentTouch.dragged + " through " + UICamera.currentTouch.pressedCam);
		// The rest of the gesture goes to whatever currentTouch now holds, not to l_Element, so it
		// follows the touch wherever OnDragStart moved it.
		Send(UICamera.currentTouch.dragged, "OnDrag", new Vector2(0f, -12f), l_Camera);
		Send(UICamera.currentTouch.pressed, "OnPress", false, l_Camera);
		DataModelScroll l_Row = new DataModelScroll(new RData(), "row 1");
		// The check is by reference: it prints True only when the copy holds the same m_InfoModel
		// object.
		Console.WriteLine("  a row's copy shares its model: " + ReferenceEquals(new DataModelScroll(l_Row).m_InfoModel, l_Row.m_InfoModel));

		Console.WriteLine("Screen input");
		GameObject l_UiCamera = new GameObject("UiCamera");
		UICamera l_UICamera = l_UiCamera.AddComponent<UICamera>();
		// This starts false so the print after loading shows whether loading turned input on.
		l_UICamera.AllowInputs = false;
		UIScreen l_Screen = new GameObject("MainScreen").AddComponent<UIScreen>();
		l_Screen.m_ScreenCameras.Add(l_UiCamera.AddComponent<Camera>());
		// This is a plain camera with no UICamera beside it, in the same screen list.
		l_Screen.m_ScreenCameras.Add(new GameObject("PlainCamera").AddComponent<Camera>());
		ScreenInfos l_Infos = new ScreenInfos() { m_UIScreen = l_Screen };
		// Held as the base type, whose public methods only forward to virtual hooks; the base
		// ChangeScreenInput is empty, so any change to AllowInputs comes from NGUIScreenManager's
		// overrides.
		ScreenManager l_Manager = new NGUIScreenManager();
		l_Manager.ScreenFinishedLoading(l_Infos);
		Console.WriteLine("  loaded: AllowInputs " + l_UICamera.AllowInputs);
		l_Manager.SetScreenInput(l_Infos, false);
		Console.WriteLine("  input off: AllowInputs " + l_UICamera.AllowInputs);
		l_Manager.SetScreenInput(l_Infos, true);
		Console.WriteLine("  input on: AllowInputs " + l_UICamera.AllowInputs);

		Console.WriteLine("Cloud backup");
		// A real file is written so the flag calls get an existing path and its attributes can be
		// printed afterwards.
		string l_File = Path.Combine(Path.GetTempPath(), "save.dat");
		File.WriteAllText(l_File, "save");
		// Import must run first, because CloudBackupUtil forwards to the implementation in its
		// static field and has none until one is registered.
		CloudBackupImpl.Import();
		CloudBackupUtil.SetNoBackupFlag(l_File);
		CloudBackupUtil.ResetNoBackupFlag(l_File);
		Console.WriteLine("  flag calls reached CloudBackupImpl; " + Path.GetFileName(l_File) + " is " + File.GetAttributes(l_File));

		Console.WriteLine("Application and storage through the Java bridge");
		// The bridge's getApplicationInfo and getPackageInfo throw for any package name other than
		// PackageName, so it is set before NativeFunctions is called.
		AndroidDevice.PackageName = "org.example.game";
		AndroidDevice.ApplicationLabel = "Example Game";
		AndroidDevice.VersionName = "1.0.4";
		// The directory is created first, because the bridge's StatFs throws when statvfs fails on
		// its path.
		Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistent")).FullName;
		Console.WriteLine("  " + NativeFunctions.GetApplicationName() + " " + NativeFunctions.GetBundleVersion());
		Console.WriteLine("  free bytes: " + NativeFunctions.GetStorageFreeSpace());
		// Below level 18 the bridge has no getAvailableBytes, so this second read shows what
		// NativeFunctions returns without that method.
		AndroidDevice.ApiLevel = 17;
		Console.WriteLine("  free bytes below API level 18: " + NativeFunctions.GetStorageFreeSpace());
	}

	/// <summary>
	/// An element of the list under its camera, as a scene holds it, woken as the engine wakes it.
	/// </summary>
	static GameObject Under(GameObject a_Camera, string a_Name)
	{
		GameObject l_Element = new GameObject(a_Name);
		l_Element.transform.parent = a_Camera.transform;
		l_Element.AddComponent<UIDragScrollCamera>();
		l_Element.SendMessage("Awake");
		return l_Element;
	}

	static void Send(GameObject a_Object, string a_Message, object a_Value, GameObject a_Camera)
	{
		// A null value sends the no-argument overload, for messages such as OnDragStart;
		// GameObject.Send matches methods by argument count.
		if (a_Value == null)
		{
			a_Object.SendMessage(a_Message);
		}
		else
		{
			a_Object.SendMessage(a_Message, a_Value);
		}
		// The camera's position is printed after every message so that each step's effect on it
		// shows.
		Console.WriteLine("  " + a_Message + "(" + a_Value + ") to " + a_Object.name + ": camera at " + a_Camera.transform.localPosition);
	}
}
