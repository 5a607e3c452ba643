using System;
using System.Collections.Generic;

/// <summary>
/// The events called on one frame of a sprite, the frame counted from the sprite's first.
/// </summary>
[Serializable]
public class SpriteInfo
{
	public int m_IndexFrame;

	public List<EventInfo> m_Events;

	public SpriteInfo(int a_IndexFrame, List<EventInfo> a_Events)
	{
		m_IndexFrame = a_IndexFrame;
		m_Events = a_Events;
	}
}
