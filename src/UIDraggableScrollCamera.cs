using UnityEngine;

/// <summary>
/// On a scroll list's camera: the drags and the scroll wheel sent to the list's elements move the
/// camera, so that the list follows the finger.
/// </summary>
public class UIDraggableScrollCamera : MonoBehaviour
{
	/// <summary>
	/// How far the camera moves along each axis for a unit of drag: a vertical list by default.
	/// </summary>
	public Vector2 m_Scale = new Vector2(0f, 1f);

	/// <summary>
	/// How far the camera moves along the list for a unit of scroll.
	/// </summary>
	public float m_ScrollWheelFactor = 10f;

	[SerializeField] PanelScroll m_ScrollRef;

	bool m_Pressed = false;

	public PanelScroll ScrollRef
	{
		get
		{
			return m_ScrollRef;
		}
		set
		{
			m_ScrollRef = value;
		}
	}

	/// <summary>
	/// A press starts a drag and a release ends it.
	/// </summary>
	public void Press(bool a_IsPressed)
	{
		m_Pressed = a_IsPressed;
	}

	/// <summary>
	/// Moves the camera opposite to the finger, while pressed.
	/// </summary>
	public void Drag(Vector2 a_Delta)
	{
		if (m_Pressed)
		{
			Move(a_Delta);
		}
	}

	public void Scroll(float a_Delta)
	{
		Move(m_Scale * (a_Delta * m_ScrollWheelFactor));
	}

	void Move(Vector2 a_Delta)
	{
		Vector3 l_Position = transform.localPosition;
		transform.localPosition = new Vector3(l_Position.x - a_Delta.x * m_Scale.x, l_Position.y - a_Delta.y * m_Scale.y, l_Position.z);
	}
}
