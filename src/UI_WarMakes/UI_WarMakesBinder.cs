/*
 * Registers seven WarMakes component types with UIObjectFactory. Five use the classes' URL
 * constants, and two are given as literal URLs. BindAll must run before any of these components
 * are created.
 */
using FairyGUI;

namespace UI_WarMakes
{
	public class UI_WarMakesBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_WarMakesView.URL, typeof(UI_WarMakesView));
			UIObjectFactory.SetPackageItemExtension(UI_awardItem.URL, typeof(UI_awardItem));
			UIObjectFactory.SetPackageItemExtension(UI_WarMakesWindow.URL, typeof(UI_WarMakesWindow));
			UIObjectFactory.SetPackageItemExtension(UI_stageItem.URL, typeof(UI_stageItem));
			// These two strings are used as given, so each must match its package item's URL
			// exactly, or that item is built as a plain component.
			UIObjectFactory.SetPackageItemExtension("ui://ymabrzrjutzfq", typeof(UI_CarefullySelectWindow));
			UIObjectFactory.SetPackageItemExtension("ui://ymabrzrjutzfs", typeof(UI_CarefullySelectQuotaGiftView));
			UIObjectFactory.SetPackageItemExtension(UI_newQuotaGiftButton.URL, typeof(UI_newQuotaGiftButton));
		}
	}
}
