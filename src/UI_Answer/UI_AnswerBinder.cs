/*
 * Maps both answer component URLs to their classes. BindAll must run before either component is
 * created.
 */
using FairyGUI;

namespace UI_Answer
{
	public class UI_AnswerBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_AnswerWindow.URL, typeof(UI_AnswerWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ComAnswer.URL, typeof(UI_ComAnswer));
		}
	}
}
