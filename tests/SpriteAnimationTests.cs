/*
 * Tests drive a sprite animation component on one game object the way the engine would, by sending
 * Start and then Update messages. After each tick they read the sprite's name to check play order,
 * looping, switching, frame events and error logging. The constructor builds the object with a
 * UISprite and the animation component. Give registers animations, and Play advances ticks and
 * reports what was shown. Test parallelization is turned off for the assembly because each test
 * sets the static Application.isPlaying and Time.deltaTime and may redirect Console.Error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The sprite animation component driven as the engine drives it, one tick an Update.
/// </summary>
public class SpriteAnimationTests
{
	/// <summary>
	/// Records the sprite name at the moment OnStep is invoked, so a test can tell which sprite was
	/// on screen when the event fired.
	/// </summary>
	class Listener : MonoBehaviour
	{
		public List<string> m_Shown = new List<string>();
		public UISprite m_Sprite;

		void OnStep()
		{
			m_Shown.Add(m_Sprite.spriteName);
		}
	}

	GameObject m_Object = new GameObject("Hero");
	UISprite m_Sprite;
	UISpriteAnimationFrima m_Animation;

	public SpriteAnimationTests()
	{
		Application.isPlaying = true;
		// Every tick gets the same fixed step, so expected results are written as tick counts.
		Time.deltaTime = 0.125f;
		m_Sprite = m_Object.AddComponent<UISprite>();
		m_Animation = m_Object.AddComponent<UISpriteAnimationFrima>();
	}

	/// <summary>
	/// Each count adds one sprite named by the animation name plus its index, e.g. ("walk", 1, 2,
	/// 1) gives walk0 for one frame, walk1 for two and walk2 for one, all at 10 FPS. The name and
	/// its options are appended together, so the same index in both lists means the same animation.
	/// </summary>
	void Give(string a_Name, OptionAnimation.TypePlayAnimation a_Type, bool a_Loop, params int[] a_QtyFrames)
	{
		OptionAnimation l_Animation = new OptionAnimation() { m_FPS = 10, m_Loop = a_Loop, m_TypeAnime = a_Type };
		for (int i = 0; i < a_QtyFrames.Length; i++)
		{
			l_Animation.m_SpriteNames.Add(new FrameInfo() { m_NameFrame = a_Name + i, m_QtyFrame = a_QtyFrames[i] });
		}
		m_Animation.NamesAnumation.Add(a_Name);
		m_Animation.OptionsAnimation.Add(l_Animation);
	}

	/// <summary>
	/// Returns the sprite names seen after each Update, joined by spaces, e.g. "walk0 walk1" for
	/// two ticks.
	/// </summary>
	string Play(int a_Ticks)
	{
		List<string> l_Shown = new List<string>();
		for (int i = 0; i < a_Ticks; i++)
		{
			m_Object.SendMessage("Update");
			l_Shown.Add(m_Sprite.spriteName);
		}
		return string.Join(" ", l_Shown);
	}

	/// <summary>
	/// Captures anything written to Console.Error while the action runs. The finally block restores
	/// the previous writer even if the action throws.
	/// </summary>
	static string LoggedErrors(Action a_Action)
	{
		TextWriter l_Error = Console.Error;
		StringWriter l_Log = new StringWriter();
		Console.SetError(l_Log);
		try
		{
			a_Action();
		}
		finally
		{
			Console.SetError(l_Error);
		}
		return l_Log.ToString();
	}

	[Fact]
	public void StartPlaysTheFirstAnimationInOrderAndLoops()
	{
		Give("walk", OptionAnimation.TypePlayAnimation.Normal, true, 1, 2, 1);
		m_Object.SendMessage("Start");
		Assert.Equal("walk0", m_Sprite.spriteName);
		// A sprite fires its m_QtyFrame frames, then the next tick swaps it.
		Assert.Equal("walk0 walk1 walk1 walk1 walk2 walk2 walk0", Play(7));
	}

	[Fact]
	public void StartPlaysTheDefaultAnimationAndPlayAnimationTakesANameOrAnIndex()
	{
		Give("walk", OptionAnimation.TypePlayAnimation.Normal, true, 1, 1);
		Give("jump", OptionAnimation.TypePlayAnimation.Normal, true, 1, 1);
		m_Animation.m_DefaultAnim = "jump";
		m_Object.SendMessage("Start");
		Assert.Equal("jump0", m_Sprite.spriteName);
		m_Animation.PlayAnimation(0);
		Assert.Equal("walk0 walk1", Play(2));
		m_Animation.PlayAnimation("jump");
		Assert.Equal("jump0 jump1", Play(2));
	}

	[Fact]
	public void ReverseAndPingpongOrders()
	{
		Give("back", OptionAnimation.TypePlayAnimation.Reverse, true, 1, 1, 1);
		Give("bounce", OptionAnimation.TypePlayAnimation.Pingpong, true, 1, 1, 1, 1);
		m_Object.SendMessage("Start");
		Assert.Equal("back2", m_Sprite.spriteName);
		// Reverse starts on the last sprite and walks down, wrapping back to back2. Pingpong rises
		// to bounce3, falls to bounce0 and rises again.
		Assert.Equal("back2 back1 back1 back0 back0 back2", Play(6));
		m_Animation.PlayAnimation("bounce");
		Assert.Equal("bounce0 bounce1 bounce1 bounce2 bounce2 bounce3 bounce3 bounce2 bounce2 bounce1 bounce1 bounce0 bounce0 bounce1", Play(14));
	}

	[Fact]
	public void AOneShotRunStopsOnItsLastSpriteAndPlaysAgain()
	{
		Give("once", OptionAnimation.TypePlayAnimation.Normal, false, 1, 1);
		m_Object.SendMessage("Start");
		// Without looping, the run stays on its last sprite and stops playing until PlayAnimation
		// restarts it from once0.
		Assert.Equal("once0 once1 once1 once1 once1", Play(5));
		Assert.False(m_Animation.isPlaying);
		m_Animation.PlayAnimation("once");
		Assert.True(m_Animation.isPlaying);
		Assert.Equal("once0 once1", Play(2));
	}

	[Fact]
	public void ASwitchInTheMiddleOfASpriteStartsAtTheFirstFrame()
	{
		Give("long", OptionAnimation.TypePlayAnimation.Normal, true, 3, 1);
		Give("short", OptionAnimation.TypePlayAnimation.Normal, true, 2, 1);
		m_Object.SendMessage("Start");
		// Two ticks leave the run inside long0's three frames, yet short still starts on short0
		// for its full two frames.
		Play(2);
		m_Animation.PlayAnimation("short");
		Assert.Equal("short0 short0 short1", Play(3));
	}

	[Fact]
	public void AnEventRunsOnItsFrame()
	{
		Give("walk", OptionAnimation.TypePlayAnimation.Normal, true, 1, 1, 1);
		GameObject l_Target = new GameObject("Target");
		Listener l_Listener = l_Target.AddComponent<Listener>();
		l_Listener.m_Sprite = m_Sprite;
		Assert.True(m_Animation.SetEventOnAnimation("walk", 1, l_Target, "OnStep"));
		m_Object.SendMessage("Start");
		// Three ticks reach sprite 1 once, and six more make a second pass. The listener sees
		// walk1 both times, so the sprite is already set when the event runs.
		Play(3);
		Assert.Equal(new[] { "walk1" }, l_Listener.m_Shown);
		Play(6);
		Assert.Equal(new[] { "walk1", "walk1" }, l_Listener.m_Shown);
	}

	[Fact]
	public void AGlobalFrameMapsToASpriteAndItsLocalFrame()
	{
		// Counts 3, 2, 4 place global frames 0–2 on sprite 0, 3–4 on sprite 1 and 5–8 on sprite 2.
		// Frame 4 therefore maps to sprite 1, local frame 1, and frame 5 maps to sprite 2, local
		// frame 0. Two events on one frame share an entry, kept in the order they were added.
		Give("walk", OptionAnimation.TypePlayAnimation.Normal, true, 3, 2, 4);
		GameObject l_Target = new GameObject("Target");
		m_Animation.SetEventOnAnimation(0, 4, l_Target, "OnStep");
		m_Animation.SetEventOnAnimation(0, 4, l_Target, "OnOther");
		m_Animation.SetEventOnAnimation(0, 5, l_Target, "OnStep");
		List<FrameInfo> l_Sprites = m_Animation.OptionsAnimation[0].m_SpriteNames;
		Assert.Empty(l_Sprites[0].m_SpriteEvents);
		SpriteInfo l_Frame = Assert.Single(l_Sprites[1].m_SpriteEvents);
		Assert.Equal(1, l_Frame.m_IndexFrame);
		Assert.Equal(new[] { "OnStep", "OnOther" }, l_Frame.m_Events.ConvertAll(e => e.m_CallMethod));
		Assert.Equal(0, Assert.Single(l_Sprites[2].m_SpriteEvents).m_IndexFrame);
	}

	[Fact]
	public void ResetLeavesOneDefaultAnimationSelected()
	{
		m_Animation.Reset();
		Assert.Equal(new[] { "New Animation - 0" }, m_Animation.NamesAnumation);
		// The setter writes into the one animation left by Reset.
		m_Animation.framesPerSecond = 12;
		Assert.Equal(12, Assert.Single(m_Animation.OptionsAnimation).m_FPS);
		Assert.True(m_Animation.isPlaying);
		Assert.Equal(0, m_Animation.frames);
	}

	[Fact]
	public void AnUnknownNameOrNoAnimationLogsAndIdles()
	{
		// With no animations, Start logs an error and Update leaves the sprite name null. Asking
		// for an unknown name logs the same error, and the current animation keeps playing.
		Assert.Contains("No Animation on this object", LoggedErrors(() => m_Object.SendMessage("Start")));
		Play(2);
		Assert.Null(m_Sprite.spriteName);
		Give("walk", OptionAnimation.TypePlayAnimation.Normal, true, 1, 1);
		m_Animation.PlayAnimation("walk");
		Assert.Contains("No Animation on this object", LoggedErrors(() => m_Animation.PlayAnimation("run")));
		Assert.Equal("walk0 walk1", Play(2));
	}
}
