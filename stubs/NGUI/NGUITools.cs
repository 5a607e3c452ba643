// Replacement of the NGUI interface kit's helpers, written from the scripts' calls.
using UnityEngine;

public static class NGUITools
{
	/// <summary>
	/// The first T on the object itself or on one of its parents, else null.
	/// </summary>
	public static T FindInParents<T>(GameObject a_Object) where T : Component
	{
		for (Transform l_Transform = a_Object.transform; l_Transform != null; l_Transform = l_Transform.parent)
		{
			T l_Found = l_Transform.GetComponent<T>();
			if (l_Found != null)
			{
				return l_Found;
			}
		}
		return null;
	}

	public static bool GetActive(GameObject a_Object)
	{
		return a_Object != null && a_Object.activeInHierarchy;
	}
}
