/*
 * Registers the window and item classes for the newer gift package. This must run before
 * CreateInstance, or its cast throws.
 */
using FairyGUI;

namespace UI_LimitedTimeGiftNew
{
	public class UI_LimitedTimeGiftNewBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_LimitedTimeGiftNewWindow.URL, typeof(UI_LimitedTimeGiftNewWindow));
			UIObjectFactory.SetPackageItemExtension(UI_giftItem.URL, typeof(UI_giftItem));
		}
	}
}
