/*
 * Each test gets a new instance from xUnit, so the constructor builds a fresh layout every time: a
 * camera with a UIDraggableScrollCamera, a panel whose viewport reads from that camera, and an
 * element under the camera carrying a UIDragScrollCamera. The tests send NGUI's press, drag,
 * scroll and drag-start messages to the element and check where the camera moved and where
 * UICamera.currentTouch points. UICamera.currentTouch is static and is not reset between tests, so
 * each test that reads it sets it first.
 */
using FrimaEngine;
using UnityEngine;
using Xunit;

/// <summary>
/// A list's camera, its viewport and an element under the camera, with NGUI's
/// messages sent as NGUI would send them.
/// </summary>
public class ScrollListTests
{
	GameObject m_Camera = new GameObject("ListCamera");
	GameObject m_Element = new GameObject("Element");
	PanelScroll m_Panel;

	public ScrollListTests()
	{
		UIDraggableScrollCamera l_Draggable = m_Camera.AddComponent<UIDraggableScrollCamera>();
		m_Panel = new GameObject("List").AddComponent<PanelScroll>();
		m_Panel.ViewPort = m_Panel.gameObject.AddComponent<UIViewport>();
		m_Panel.ViewPort.sourceCamera = m_Camera.AddComponent<Camera>();
		l_Draggable.ScrollRef = m_Panel;
		// The element is parented before Awake, which is sent only once, so it wakes with the
		// camera already above it.
		m_Element.transform.parent = m_Camera.transform;
		m_Element.AddComponent<UIDragScrollCamera>();
		m_Element.SendMessage("Awake");
	}

	/// <summary>
	/// The expected (0.0, -40.0, 0.0) matches UIDraggableScrollCamera's arithmetic with m_Scale (0,
	/// 1). The drag (5, 30) moves y by -30 and x by 0. The scroll of 1 becomes (0, 10) and moves y
	/// by -10 more. The drag after release adds nothing, since Drag moves the camera only while
	/// pressed.
	/// </summary>
	string Drag(GameObject a_Element)
	{
		a_Element.SendMessage("OnPress", true);
		a_Element.SendMessage("OnDrag", new Vector2(5f, 30f));
		a_Element.SendMessage("OnScroll", 1f);
		a_Element.SendMessage("OnPress", false);
		// This drag comes after the release, so it must leave the camera where it was.
		a_Element.SendMessage("OnDrag", new Vector2(5f, 30f));
		return m_Camera.transform.localPosition.ToString();
	}

	[Fact]
	public void DragAndScrollMoveTheListCameraWhileTheElementIsPressed()
	{
		Assert.Equal("(0.0, -40.0, 0.0)", Drag(m_Element));
	}

	[Fact]
	public void ADisabledOrInactiveElementMovesNothing()
	{
		m_Element.GetComponent<UIDragScrollCamera>().enabled = false;
		Assert.Equal("(0.0, 0.0, 0.0)", Drag(m_Element));
		m_Element.GetComponent<UIDragScrollCamera>().enabled = true;
		// The element is a child of the camera, so deactivating the camera also makes the element
		// inactive in the hierarchy.
		m_Camera.SetActive(false);
		Assert.Equal("(0.0, 0.0, 0.0)", Drag(m_Element));
	}

	[Fact]
	public void DragStartHandsTheTouchToTheSwapObject()
	{
		GameObject l_Swap = new GameObject("Swap");
		l_Swap.transform.parent = m_Camera.transform;
		m_Panel.m_SwapDragScrollObject = l_Swap.AddComponent<UIDragScrollCamera>();
		l_Swap.SendMessage("Awake");
		// All four fields start on the element so that the assert can see each of them replaced by
		// the swap object.
		UICamera.currentTouch = new UICamera.MouseOrTouch() { pressed = m_Element, dragged = m_Element, current = m_Element, last = m_Element };
		m_Element.SendMessage("OnPress", true);
		m_Element.SendMessage("OnDragStart");
		UICamera.MouseOrTouch l_Touch = UICamera.currentTouch;
		Assert.Equal(new[] { l_Swap, l_Swap, l_Swap, l_Swap }, new[] { l_Touch.pressed, l_Touch.dragged, l_Touch.current, l_Touch.last });
		Assert.Same(m_Panel.ViewPort.sourceCamera, l_Touch.pressedCam);
		l_Touch.dragged.SendMessage("OnDrag", new Vector2(0f, 30f));
		// A drag of (0, 30) times scale y 1, taken from 0, gives -30, which shows the swap object
		// moves the same camera.
		Assert.Equal(-30f, m_Camera.transform.localPosition.y);
	}

	[Fact]
	public void DragStartWithoutASwapObjectLeavesTheTouch()
	{
		// Only dragged is set, so pressedCam stays null unless OnDragStart writes it.
		UICamera.currentTouch = new UICamera.MouseOrTouch() { dragged = m_Element };
		m_Element.SendMessage("OnDragStart");
		Assert.Same(m_Element, UICamera.currentTouch.dragged);
		Assert.Null(UICamera.currentTouch.pressedCam);
	}

	[Fact]
	public void ARowCopySharesItsDataAndModel()
	{
		DataModelScroll l_Row = new DataModelScroll(new RData(), "model");
		DataModelScroll l_Copy = new DataModelScroll(l_Row);
		Assert.Same(l_Row.m_PanelScrollRef, l_Copy.m_PanelScrollRef);
		Assert.Same(l_Row.m_InfoModel, l_Copy.m_InfoModel);
		// The parameterless constructor leaves m_PanelScrollRef null.
		Assert.Null(new DataModelScroll().m_PanelScrollRef);
	}
}
