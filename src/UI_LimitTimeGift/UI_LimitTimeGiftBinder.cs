/*
 * Registers both gift classes against their package URLs, so objects created for those URLs are
 * built as these types.
 */
using FairyGUI;

namespace UI_LimitTimeGift
{
	public class UI_LimitTimeGiftBinder
	{
		public const string PACKAGE_NAME = "UI_LimitTimeGift";

		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_GiftItem.URL, typeof(UI_GiftItem));
			UIObjectFactory.SetPackageItemExtension(UI_LimitTimeGiftWindow.URL, typeof(UI_LimitTimeGiftWindow));
		}
	}
}
