using FrimaEngine;

//Sound folder  
public enum SoundCategory
{
    /// <summary>
    /// This is the no sound filter of the game.
    /// It should have no StoredSound attach to it and should not be used to play Sounds.
    /// </summary>
    NONE,

    /// <summary>
    /// sounds categorie "Music"
    /// </summary>
    Music,
    
    /// <summary>
    /// sounds categorie "UISFX"
    /// </summary>
    UISFX,

    /// <summary>
    /// sounds categorie "VoiceOver"
    /// </summary>
    VoiceOver
}

//Enum that define list full path for sound prefab
public enum SoundPrefab
{
	/// <summary>
	/// Numbers are set explicitly, so reordering these members keeps each one's value. Each member
	/// carries its own ERDataAttribute.
	/// </summary>
	[ERDataAttribute("Sounds", "MainMusic", typeof(UnityEngine.GameObject))]
	MainMusic = 0,
	
	[ERDataAttribute("Sounds", "UISFX", typeof(UnityEngine.GameObject))]
	UISFX = 1,
	
	[ERDataAttribute("Sounds", "VoiceOver", typeof(UnityEngine.GameObject))]
	VoiceOver = 2,
};
