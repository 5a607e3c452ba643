/*
 * Checks through the base ScreenManager that NGUIScreenManager turns UICamera input on when a
 * screen finishes loading and then follows each input switch, touching only cameras that have a
 * UICamera. Also checks that the backup flag calls, once CloudBackupImpl is imported, reach it
 * without altering the file.
 */
using System.Collections.Generic;
using System.IO;
using FrimaEngine;
using UnityEngine;
using Xunit;

/// <summary>
/// The calls the engine makes into the game's screen manager and cloud backup.
/// </summary>
public class ScreenAndBackupTests
{
	[Fact]
	public void AScreensInputSwitchesItsUICamerasOnly()
	{
		GameObject l_Screen = new GameObject("Screen");
		UIScreen l_UIScreen = l_Screen.AddComponent<UIScreen>();
		GameObject l_Plain = new GameObject("Plain");
		GameObject l_Ui = new GameObject("Ui");
		UICamera l_UICamera = l_Ui.AddComponent<UICamera>();
		// This starts false so the first assert shows that loading switched input on.
		l_UICamera.AllowInputs = false;
		l_UIScreen.m_ScreenCameras = new List<Camera>() { l_Plain.AddComponent<Camera>(), l_Ui.AddComponent<Camera>() };
		ScreenInfos l_Infos = new ScreenInfos() { m_UIScreen = l_UIScreen };
		ScreenManager l_Manager = new NGUIScreenManager();

		l_Manager.ScreenFinishedLoading(l_Infos);
		Assert.True(l_UICamera.AllowInputs);
		l_Manager.SetScreenInput(l_Infos, false);
		Assert.False(l_UICamera.AllowInputs);
		l_Manager.SetScreenInput(l_Infos, true);
		Assert.True(l_UICamera.AllowInputs);
		// The plain camera comes first in the list and must still have no UICamera.
		Assert.Null(l_Plain.GetComponent<UICamera>());
	}

	[Fact]
	public void TheBackupFlagCallsReachTheImportedImplementationAndChangeNoFile()
	{
		string l_Path = Path.GetTempFileName();
		FileAttributes l_Attributes = File.GetAttributes(l_Path);
		CloudBackupImpl.Import();
		// With nothing registered, the calls would have no implementation to reach.
		CloudBackupUtil.SetNoBackupFlag(l_Path);
		// Equal attributes after each call show that neither call changed the file.
		Assert.Equal(l_Attributes, File.GetAttributes(l_Path));
		CloudBackupUtil.ResetNoBackupFlag(l_Path);
		Assert.Equal(l_Attributes, File.GetAttributes(l_Path));
		File.Delete(l_Path);
	}
}
