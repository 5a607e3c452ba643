using System;
using System.Collections.Generic;

/// <summary>
/// One sprite of an animation: its name, how many frames it is held and the events on those frames.
/// </summary>
[Serializable]
public class FrameInfo
{
	public string m_NameFrame;

	public int m_QtyFrame = 1;

	public List<SpriteInfo> m_SpriteEvents = new List<SpriteInfo>();
}
