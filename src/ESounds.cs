/// <summary>
/// Sound identifiers; the single value hts_music_stereo equals 0.
/// </summary>
public enum ESounds
{
    hts_music_stereo,
   
}
