/*
 * Registers all six UI_DragonTideActivity component classes with FairyGUI's object factory by
 * their URL constants. It has to run before UI_DragonTideActivityWindow or UI_OnePieceBossWindow
 * is created. Their casts of nested children to UI_DragonModeItem and UI_BossView only succeed
 * when those items are built as the registered classes.
 */
namespace UI_DragonTideActivity
{
	public class UI_DragonTideActivityBinder
	{
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DragonPosItem.URL, typeof(UI_DragonTideActivity.UI_DragonPosItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DragonModeItem.URL, typeof(UI_DragonTideActivity.UI_DragonModeItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DragonTideActivityWindow.URL, typeof(UI_DragonTideActivity.UI_DragonTideActivityWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_OnePieceBossWindow.URL, typeof(UI_DragonTideActivity.UI_OnePieceBossWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_bossButton.URL, typeof(UI_DragonTideActivity.UI_bossButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BossView.URL, typeof(UI_DragonTideActivity.UI_BossView));
		}
	}
}
