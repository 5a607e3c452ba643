/// <summary>
/// Button identifiers with consecutive values from 0, BUTTON_NEXT first and BUTTON_END last.
/// </summary>
public enum ButtonType
{
	BUTTON_NEXT=0,
	BUTTON_ONE,
	BUTTON_TWO,
	BUTTON_END
}
