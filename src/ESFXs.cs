/// <summary>
/// Sound-effect identifiers, valued 0 to 2 in declaration order.
/// </summary>
public enum ESFXs
{
    sfx_ui_button_click,
    cheer_3,
    loadingbar_loop
}
