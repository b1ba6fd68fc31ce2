/*
 * Registers every UI_Shop binding class against its package item URL through UIObjectFactory.
 * FairyGUI then builds each item as the matching subclass and runs its ConstructFromXML. BindAll
 * must run before any of these items are created, whether directly or as children of other
 * components. Otherwise CreateObject yields a plain base object and the typed casts in
 * CreateInstance and in the parents' ConstructFromXML throw. The registrations do not depend on
 * one another, because the lookup happens only at creation time.
 */
using FairyGUI;

namespace UI_Shop
{
    /// <summary>
    /// Maps the UI_Shop package item URLs to their binding classes.
    /// </summary>
    public class UI_ShopBinder
    {
        public static void BindAll()
        {
            // Nested page and detail classes are registered here too, because parents such as
            // UI_CollectionShopNewWindow cast their children to these types.
            UIObjectFactory.SetPackageItemExtension(UI_collectionShopEquipDetaView.URL, typeof(UI_collectionShopEquipDetaView));
            UIObjectFactory.SetPackageItemExtension(UI_CollectionShopNewRanSomView.URL, typeof(UI_CollectionShopNewRanSomView));
            UIObjectFactory.SetPackageItemExtension(UI_CollectionShopNewRecycleView.URL, typeof(UI_CollectionShopNewRecycleView));
            UIObjectFactory.SetPackageItemExtension(UI_PetAptitudeTextShopItem.URL, typeof(UI_PetAptitudeTextShopItem));
            UIObjectFactory.SetPackageItemExtension(UI_CollectionShopNewView.URL, typeof(UI_CollectionShopNewView));
            UIObjectFactory.SetPackageItemExtension(UI_collectionShopRansomItem.URL, typeof(UI_collectionShopRansomItem));
            UIObjectFactory.SetPackageItemExtension(UI_PetSkinMaskItem.URL, typeof(UI_PetSkinMaskItem));
            UIObjectFactory.SetPackageItemExtension(UI_ShopWindow.URL, typeof(UI_ShopWindow));
            UIObjectFactory.SetPackageItemExtension(UI_RoleSkinShowInfoText.URL, typeof(UI_RoleSkinShowInfoText));
            UIObjectFactory.SetPackageItemExtension(UI_CollectionShopNewWindow.URL, typeof(UI_CollectionShopNewWindow));
            UIObjectFactory.SetPackageItemExtension(UI_collectionRequireItem.URL, typeof(UI_collectionRequireItem));
            // UI_VipLimitShopWindow is declared outside any namespace, so global:: reaches it from
            // inside UI_Shop without ambiguity.
            UIObjectFactory.SetPackageItemExtension(global::UI_VipLimitShopWindow.URL, typeof(global::UI_VipLimitShopWindow));
            UIObjectFactory.SetPackageItemExtension(UI_Counter.URL, typeof(UI_Counter));
            UIObjectFactory.SetPackageItemExtension(UI_VipLevelBuy.URL, typeof(UI_VipLevelBuy));
            UIObjectFactory.SetPackageItemExtension(UI_VipLimitShopItem.URL, typeof(UI_VipLimitShopItem));
            UIObjectFactory.SetPackageItemExtension(UI_MarketsShopItem.URL, typeof(UI_MarketsShopItem));
            UIObjectFactory.SetPackageItemExtension(UI_CollectionShopPetItem.URL, typeof(UI_CollectionShopPetItem));
            UIObjectFactory.SetPackageItemExtension(UI_RoleSkinMaskItem.URL, typeof(UI_RoleSkinMaskItem));
            UIObjectFactory.SetPackageItemExtension(UI_RefreshConfirmWindow.URL, typeof(UI_RefreshConfirmWindow));
            UIObjectFactory.SetPackageItemExtension(UI_PetSkinMaskList.URL, typeof(UI_PetSkinMaskList));
            UIObjectFactory.SetPackageItemExtension(UI_RoleSkinMaskList.URL, typeof(UI_RoleSkinMaskList));
        }
    }
}
