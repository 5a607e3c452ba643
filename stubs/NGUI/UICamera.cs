// Replacement of NGUI's UICamera, written from the scripts' calls: whether the camera takes input,
// and the touch being handled. No event system: the program that plays the engine sends NGUI's
// messages itself and sets currentTouch while it does.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Camera pressedCam;
		public GameObject pressed;
		public GameObject dragged;
		public GameObject current;
		public GameObject last;
	}

	public static MouseOrTouch currentTouch;

	public bool AllowInputs = true;
}
