/*
 * Registers every component of the UI_Bag package with FairyGUI's object factory, pairing each
 * component's URL constant with the class that binds its children. Once registered, creating that
 * package item yields the bound subclass, whether it is created directly or as a child of another
 * component. That subclass's ConstructFromXML then fills its typed fields. The CreateInstance cast
 * in each class depends on this registration having happened first.
 */
using FairyGUI;

namespace UI_Bag
{
    /// <summary>
    /// Maps the UI_Bag package item URLs to their binding classes.
    /// </summary>
    public class UI_BagBinder
    {
        /// <summary>
        /// Must run before any UI_Bag object is created: items built earlier stay plain FairyGUI
        /// objects, and casts to these classes throw InvalidCastException. Each call only maps a
        /// URL to a type, so the registrations below can come in any order.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_SpecialItemUnBoundWindow.URL, typeof(UI_SpecialItemUnBoundWindow));
            UIObjectFactory.SetPackageItemExtension(UI_UseItemTipsNewWindow.URL, typeof(UI_UseItemTipsNewWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ItemPageWorldView.URL, typeof(UI_ItemPageWorldView));
            UIObjectFactory.SetPackageItemExtension(UI_PetItem.URL, typeof(UI_PetItem));
            UIObjectFactory.SetPackageItemExtension(UI_UseItemTargetSelectWindow.URL, typeof(UI_UseItemTargetSelectWindow));
            UIObjectFactory.SetPackageItemExtension(UI_PlayerItem.URL, typeof(UI_PlayerItem));
            UIObjectFactory.SetPackageItemExtension(UI_DesItem.URL, typeof(UI_DesItem));
            UIObjectFactory.SetPackageItemExtension(UI_ItemCountSelectWindow.URL, typeof(UI_ItemCountSelectWindow));
            // UI_CounterItem must be registered because UI_BagSpecialPetChoiceWindow casts one of
            // its children to this type while it is constructed.
            UIObjectFactory.SetPackageItemExtension(UI_CounterItem.URL, typeof(UI_CounterItem));
            UIObjectFactory.SetPackageItemExtension(UI_ItemSaleDisplayWindow.URL, typeof(UI_ItemSaleDisplayWindow));
            UIObjectFactory.SetPackageItemExtension(UI_NatureAttrSettingWindow.URL, typeof(UI_NatureAttrSettingWindow));
            UIObjectFactory.SetPackageItemExtension(UI_UseGiftItemWindow.URL, typeof(UI_UseGiftItemWindow));
            UIObjectFactory.SetPackageItemExtension(UI_GiftSelectItem.URL, typeof(UI_GiftSelectItem));
            UIObjectFactory.SetPackageItemExtension(UI_SkillIcon.URL, typeof(UI_SkillIcon));
            UIObjectFactory.SetPackageItemExtension(UI_SkillButton.URL, typeof(UI_SkillButton));
            UIObjectFactory.SetPackageItemExtension(UI_MagicItem.URL, typeof(UI_MagicItem));
            UIObjectFactory.SetPackageItemExtension(UI_PetView.URL, typeof(UI_PetView));
            // Likewise, UI_BagComposeSelectWindow casts its third child to
            // UI_composeSelectShowItemDescView, which only works with this mapping in place.
            UIObjectFactory.SetPackageItemExtension(UI_composeSelectShowItemDescView.URL, typeof(UI_composeSelectShowItemDescView));
            UIObjectFactory.SetPackageItemExtension(UI_developBar.URL, typeof(UI_developBar));
            // Several of these components also cast children to UI_Public types. Those casts need
            // the UI_Public classes mapped the same way before these components are created.
            UIObjectFactory.SetPackageItemExtension(UI_BagWindow.URL, typeof(UI_BagWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BagPetSkillLearningWindow.URL, typeof(UI_BagPetSkillLearningWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BagComposeSelectWindow.URL, typeof(UI_BagComposeSelectWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BindPetItem.URL, typeof(UI_BindPetItem));
            UIObjectFactory.SetPackageItemExtension(UI_ComposeMatItem.URL, typeof(UI_ComposeMatItem));
            UIObjectFactory.SetPackageItemExtension(UI_RoleItem.URL, typeof(UI_RoleItem));
            UIObjectFactory.SetPackageItemExtension(UI_ComposeView.URL, typeof(UI_ComposeView));
            UIObjectFactory.SetPackageItemExtension(UI_ComNatureInfoSetting.URL, typeof(UI_ComNatureInfoSetting));
            UIObjectFactory.SetPackageItemExtension(UI_PetRebirthOperateWindow.URL, typeof(UI_PetRebirthOperateWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BagView.URL, typeof(UI_BagView));
            UIObjectFactory.SetPackageItemExtension(UI_BagSpecialPetChoiceWindow.URL, typeof(UI_BagSpecialPetChoiceWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComposeItem.URL, typeof(UI_ComposeItem));
            UIObjectFactory.SetPackageItemExtension(UI_BindBagItem.URL, typeof(UI_BindBagItem));
            UIObjectFactory.SetPackageItemExtension(UI_ItemResolveCountSelectWindow.URL, typeof(UI_ItemResolveCountSelectWindow));
            UIObjectFactory.SetPackageItemExtension(UI_SpecialChoiceItem.URL, typeof(UI_SpecialChoiceItem));
            UIObjectFactory.SetPackageItemExtension(UI_UseItemTipsWindow.URL, typeof(UI_UseItemTipsWindow));
            UIObjectFactory.SetPackageItemExtension(UI_UseItemSelectWindow.URL, typeof(UI_UseItemSelectWindow));
        }
    }
}
