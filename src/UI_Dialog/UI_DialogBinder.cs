/*
 * Registers the four UI_Dialog component classes with FairyGUI's object factory by their URL
 * constants. It must run before any of them, or a window that contains them, is created.
 */
namespace UI_Dialog
{
	public class UI_DialogBinder
	{
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DialogWindow.URL, typeof(UI_Dialog.UI_DialogWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DialogPeople.URL, typeof(UI_Dialog.UI_DialogPeople));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BtnNext.URL, typeof(UI_Dialog.UI_BtnNext));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_OutBattleButton.URL, typeof(UI_Dialog.UI_OutBattleButton));
		}
	}
}
