/*
 * Extends the engine's screen manager so that turning input on or off for a screen also reaches
 * that screen's NGUI cameras. The loading callback just defers to the base class.
 */
using UnityEngine;
using FrimaEngine;

[FrimaManager()]
public class NGUIScreenManager : FrimaEngine.ScreenManager
{
    /*******************************Public Methode*************************/
        
    /// <summary>
    /// Contructeur
    /// </summary>
    public NGUIScreenManager()
    {
       
    }

    /*******************************Protected Methode*************************/

    protected override void OnScreenFinishedLoading(ScreenInfos a_Screen)
    {
        base.OnScreenFinishedLoading(a_Screen);
    }

    protected override void ChangeScreenInput(ScreenInfos a_Screen, bool a_AllowInput)
    {
        base.ChangeScreenInput(a_Screen, a_AllowInput);

        // Every screen camera that has a UICamera component gets the same flag. Cameras without
        // one are skipped.
        foreach (var cam in a_Screen.m_UIScreen.m_ScreenCameras)
        {
            UICamera camera = cam.GetComponent<UICamera>();
            if (camera != null)
            {
                camera.AllowInputs = a_AllowInput;
            }
        }
    }
} // class NGUIScreenManager
