/*
 * Registers the two UI_Recharge wrappers so their CreateInstance casts succeed. Call BindAll
 * before creating either item.
 */
using FairyGUI;

namespace UI_Recharge
{
    public class UI_RechargeBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_RechargeWindow.URL, typeof(UI_RechargeWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComDiamondItem.URL, typeof(UI_ComDiamondItem));
        }
    }
}
