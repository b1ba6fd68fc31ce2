/*
 * Registers each lottery component's URL with UIObjectFactory, so UIPackage.CreateObject builds
 * these subclasses instead of plain GComponents. It must run before any of them is created, or the
 * casts in their CreateInstance methods fail.
 */
using FairyGUI;

namespace UI_LuckLottery
{
    public class UI_LuckLotteryBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_LuckLotteryView.URL, typeof(UI_LuckLotteryView));
            UIObjectFactory.SetPackageItemExtension(UI_LuckLotteryPigView.URL, typeof(UI_LuckLotteryPigView));
            UIObjectFactory.SetPackageItemExtension(UI_LuckLotteryWindow.URL, typeof(UI_LuckLotteryWindow));
            UIObjectFactory.SetPackageItemExtension(UI_WinItem.URL, typeof(UI_WinItem));
            UIObjectFactory.SetPackageItemExtension(UI_BuyTextItem.URL, typeof(UI_BuyTextItem));
        }
    }
}
