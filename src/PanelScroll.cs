using UnityEngine;

/// <summary>
/// A scroll list: the viewport it is seen through, and the object that takes a drag over when a
/// drag starts on one of its elements, if any.
/// </summary>
public class PanelScroll : MonoBehaviour
{
	public Component m_SwapDragScrollObject;

	[SerializeField] UIViewport m_ViewPort;

	public UIViewport ViewPort
	{
		get
		{
			return m_ViewPort;
		}
		set
		{
			m_ViewPort = value;
		}
	}
}
