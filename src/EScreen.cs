/// <summary>
/// Screen identifiers, valued from 0 in declaration order, Splash first and LoadingBar last.
/// </summary>
public enum EScreen
{
	Splash,
	Intro,
	Presentation,
	AnimationZoom,
    Main,
	End,
	Partners,
	Links,
	About,
	Setting,
    Instruction,
    TransitionScene,
    LoadingBar

}
