// Replacement of NGUI's UISprite, written from the scripts' calls: the name of the sprite shown.
// No atlas and no rendering.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
}
