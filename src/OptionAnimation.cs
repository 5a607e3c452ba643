using System;
using System.Collections.Generic;

/// <summary>
/// One animation of a UISpriteAnimationFrima: its sprites in order, its speed, whether it loops and
/// its play order.
/// </summary>
[Serializable]
public class OptionAnimation
{
	public enum TypePlayAnimation
	{
		Normal,
		Reverse,
		Pingpong
	}

	public List<FrameInfo> m_SpriteNames = new List<FrameInfo>();

	/// <summary>
	/// Ticks per second; at 0 the animation stays on its starting sprite.
	/// </summary>
	public int m_FPS = 30;

	public bool m_Loop = true;

	public TypePlayAnimation m_TypeAnime = TypePlayAnimation.Normal;
}
