using System;
using System.Collections.Generic;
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
		void OnStep()
		{
			Console.WriteLine("  event: OnStep ran on " + name);
		}
	}

	static OptionAnimation Animation(OptionAnimation.TypePlayAnimation a_Type, bool a_Loop, params string[] a_Sprites)
	{
		OptionAnimation l_Animation = new OptionAnimation() { m_FPS = 10, m_Loop = a_Loop, m_TypeAnime = a_Type };
		foreach (string l_Sprite in a_Sprites)
		{
			l_Animation.m_SpriteNames.Add(new FrameInfo() { m_NameFrame = l_Sprite });
		}
		return l_Animation;
	}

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
		Console.WriteLine("Sprite animation (jobs 1-3)");
		Application.isPlaying = true;
		Time.deltaTime = 0.125f;
		GameObject l_Hero = new GameObject("Hero");
		UISprite l_Sprite = l_Hero.AddComponent<UISprite>();
		UISpriteAnimationFrima l_Animation = l_Hero.AddComponent<UISpriteAnimationFrima>();
		l_Animation.Reset();
		Console.WriteLine("  after Reset: " + string.Join(", ", l_Animation.NamesAnumation));
		l_Animation.NamesAnumation = new List<string>() { "walk", "jump" };
		l_Animation.OptionsAnimation = new List<OptionAnimation>()
		{
			Animation(OptionAnimation.TypePlayAnimation.Normal, true, "walk_0", "walk_1", "walk_2"),
			Animation(OptionAnimation.TypePlayAnimation.Pingpong, false, "jump_0", "jump_1", "jump_2"),
		};
		GameObject l_Listener = new GameObject("Listener");
		l_Listener.AddComponent<StepListener>();
		l_Animation.SetEventOnAnimation("walk", 1, l_Listener, "OnStep");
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
	}
}
