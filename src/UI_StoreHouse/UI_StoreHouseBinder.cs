/*
 * Maps each store-house resource URL to its class through UIObjectFactory, so
 * UIPackage.CreateObject returns these classes, including for nested children. BindAll must run
 * before any of them is created.
 */
using FairyGUI;

namespace UI_StoreHouse
{
    public class UI_StoreHouseBinder
    {
        public static void BindAll()
        {
            // The lookup happens at creation time, so the order of these calls is free. However, a
            // window built before they run gets base objects, and its page-view casts throw.
            UIObjectFactory.SetPackageItemExtension(UI_PetStoreHouseWindow.URL, typeof(UI_PetStoreHouseWindow));
            UIObjectFactory.SetPackageItemExtension(UI_petStoreHouseItem.URL, typeof(UI_petStoreHouseItem));
            UIObjectFactory.SetPackageItemExtension(UI_PetPageView.URL, typeof(UI_PetPageView));
            UIObjectFactory.SetPackageItemExtension(UI_BackToThePictureBook_Button.URL, typeof(UI_BackToThePictureBook_Button));
            UIObjectFactory.SetPackageItemExtension(UI_PetPartMessageShow.URL, typeof(UI_PetPartMessageShow));
            UIObjectFactory.SetPackageItemExtension(UI_elementAttriButton.URL, typeof(UI_elementAttriButton));
            UIObjectFactory.SetPackageItemExtension(UI_StoreHouseWindow.URL, typeof(UI_StoreHouseWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ItemPageView.URL, typeof(UI_ItemPageView));
            UIObjectFactory.SetPackageItemExtension(UI_RewardPageView.URL, typeof(UI_RewardPageView));
        }
    }
}
