using UnityEngine;

/// <summary>
/// RIGHT is 0 and so the default value of a PersoSide field.
/// </summary>
public enum PersoSide 
{
	/// <summary>
	///The right side
	/// </summary>
	RIGHT,

	/// <summary>
	 /// The left side
	/// </summary>
	LEFT
}
