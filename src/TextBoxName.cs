/// <summary>
/// This contenue the enum that define the name off the TextBox (Image) 
/// </summary>
public enum TextBoxName
{

    /// <summary>
    /// textBox with a small button left 
    /// </summary>
    textbox_inside_left,

    /// <summary>
    /// textBox with a small button for the right 
    /// </summary>
    textbox_inside_right,

    /// <summary>
    /// TextBox with contain of the right side 
    /// </summary>
    textbox_left,

    /// <summary>
    /// TextBox "Normal" with text and two buttons 
    /// </summary>
    textbox_normal,

    /// <summary>
    /// textBox right 
    /// </summary>
    textbox_right,

    /// <summary>
    /// textBox small with text and a button left 
    /// </summary>
    textboxsmall_left,

    /// <summary>
    /// textBox small with text and a button right 
    /// </summary>
    textboxsmall_right

}
