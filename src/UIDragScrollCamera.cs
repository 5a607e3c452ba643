/*
 * Relays NGUI press, drag and scroll events from this object to a UIDraggableScrollCamera. If none
 * is assigned, one is looked up among the object's parents. When a drag starts, the current touch
 * can be handed to the scroll's swap object.
 */
using UnityEngine;

/// <summary>
/// Allows dragging of the camera, offering a smoother alternative to Unity's built-in dragging script.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Drag Camera")]
[ExecuteInEditMode]
public class UIDragScrollCamera : MonoBehaviour
{
	public UIDraggableScrollCamera draggableCamera;

	void Awake ()
	{
		if (draggableCamera == null)
			draggableCamera = NGUITools.FindInParents<UIDraggableScrollCamera>(gameObject);
	}

	void OnPress (bool isPressed) 
	{
		// Each relay is skipped when the component is disabled, the object is inactive, or no
		// camera was found.
		if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null)
			draggableCamera.Press(isPressed);
	}

	void OnDrag (Vector2 delta)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null)
			draggableCamera.Drag(delta);
	}

	void OnScroll (float delta)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null)
			draggableCamera.Scroll(delta);
	}

	void OnDragStart()
    {
        if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null && draggableCamera.ScrollRef.m_SwapDragScrollObject != null)
        {
            GameObject go = draggableCamera.ScrollRef.m_SwapDragScrollObject.gameObject;
            // The touch's camera and all its target objects are pointed at the swap object and
            // viewport camera, so the drag events that follow go there instead.
            UICamera.currentTouch.pressedCam = draggableCamera.ScrollRef.ViewPort.sourceCamera;
            UICamera.currentTouch.pressed = go;
            UICamera.currentTouch.dragged = go;
            UICamera.currentTouch.current = go;
            UICamera.currentTouch.last = go;
        }
    }
}
