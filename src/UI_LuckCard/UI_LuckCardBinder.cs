/*
 * Registers the extension type for each of the 14 LuckCard components with FairyGUI, so objects
 * built from those URLs are created as these subclasses. BindAll must run before any of them is
 * created, whether directly through CreateInstance or as a child of another window; otherwise
 * FairyGUI creates plain GComponent, GButton or GProgressBar objects and the casts in
 * CreateInstance and ConstructFromXML throw.
 */
namespace UI_LuckCard
{
    public class UI_LuckCardBinder
    {
        public static void BindAll()
        {
            // Each call maps one URL constant to its type, and nothing is constructed here, so the
            // order of the calls does not matter.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CostItem.URL, typeof(UI_CostItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ShopBtn.URL, typeof(UI_ShopBtn));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CounterItem.URL, typeof(UI_CounterItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_RewardItem.URL, typeof(UI_RewardItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LuckCardWindow.URL, typeof(UI_LuckCardWindow));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_RewardCardWindow.URL, typeof(UI_RewardCardWindow));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CardItem.URL, typeof(UI_CardItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_scheduleButton.URL, typeof(UI_scheduleButton));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LuckCardPreviewView.URL, typeof(UI_LuckCardPreviewView));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_RewardPreviewView.URL, typeof(UI_RewardPreviewView));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_TreasureBoxButton.URL, typeof(UI_TreasureBoxButton));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LuckCardStoreWindow.URL, typeof(UI_LuckCardStoreWindow));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ShopItem.URL, typeof(UI_ShopItem));
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_RewardStoreHouseWindow.URL, typeof(UI_RewardStoreHouseWindow));
        }
    }
}
