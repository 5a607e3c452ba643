// Replacement of the FrimaEngine library's screen manager, written from its callers: the engine
// tells it that a screen finished loading, which allows the screen's input, and turns a screen's
// input off or on. Subclasses hook both through the virtual methods.
namespace FrimaEngine
{
	public class ScreenManager
	{
		public void ScreenFinishedLoading(ScreenInfos a_Screen)
		{
			OnScreenFinishedLoading(a_Screen);
		}

		public void SetScreenInput(ScreenInfos a_Screen, bool a_AllowInput)
		{
			ChangeScreenInput(a_Screen, a_AllowInput);
		}

		protected virtual void OnScreenFinishedLoading(ScreenInfos a_Screen)
		{
			ChangeScreenInput(a_Screen, true);
		}

		/// <summary>
		/// The engine keeps no input state of its own here; subclasses switch their cameras.
		/// </summary>
		protected virtual void ChangeScreenInput(ScreenInfos a_Screen, bool a_AllowInput)
		{
		}
	}
}
