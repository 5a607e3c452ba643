// Replacement of the FrimaEngine library's screen description, written from its callers: a screen
// and the behaviour in its scene that holds the screen's cameras.
using System.Collections.Generic;
using UnityEngine;

namespace FrimaEngine
{
	public class ScreenInfos
	{
		public UIScreen m_UIScreen;
	}

	public class UIScreen : MonoBehaviour
	{
		public List<Camera> m_ScreenCameras;
	}
}
