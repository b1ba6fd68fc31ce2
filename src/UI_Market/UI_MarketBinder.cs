/*
 * Registers the three UI_Market wrapper classes with FairyGUI so that package items at their URLs
 * are created as those types. BindAll must run before any CreateInstance.
 */
using FairyGUI;

namespace UI_Market
{
    public class UI_MarketBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_MarketWindow.URL, typeof(UI_MarketWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ShopItem.URL, typeof(UI_ShopItem));
            UIObjectFactory.SetPackageItemExtension(UI_DesItem.URL, typeof(UI_DesItem));
        }
    }
}
