// Replacement of NGUI's UIViewport, written from the scripts' calls: the camera it takes its view
// from. No rendering.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
}
