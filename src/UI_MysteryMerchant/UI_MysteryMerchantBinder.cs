/*
 * Registers the four UI_MysteryMerchant wrappers by URL. It must run before creation, because the
 * window's and the shop view's casts to nested wrapper types fail otherwise.
 */
using FairyGUI;

namespace UI_MysteryMerchant
{
    public class UI_MysteryMerchantBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_MysteryMerchantWindow.URL, typeof(UI_MysteryMerchantWindow));
            UIObjectFactory.SetPackageItemExtension(UI_CounterItem.URL, typeof(UI_CounterItem));
            UIObjectFactory.SetPackageItemExtension(UI_MysteryMerchantShopItem.URL, typeof(UI_MysteryMerchantShopItem));
            UIObjectFactory.SetPackageItemExtension(UI_MysteryMerchantShopView.URL, typeof(UI_MysteryMerchantShopView));
        }
    }
}
