/*
 * Maps every component class of the UI_Common package to its package URL, so FairyGUI builds these
 * subclasses instead of plain base objects. BindAll must run before any of these items is created.
 * Until then CreateObject returns a base type and each CreateInstance cast fails.
 */
using FairyGUI;

namespace UI_Common
{
    public class UI_CommonBinder
    {
        /// <summary>
        /// Each call pairs one class's URL constant with that class. An item not listed here is
        /// created as its plain FairyGUI base type.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_GatheringEffectWindow.URL, typeof(UI_GatheringEffectWindow));
            UIObjectFactory.SetPackageItemExtension(UI_RayMaskWindow.URL, typeof(UI_RayMaskWindow));
            UIObjectFactory.SetPackageItemExtension(UI_NpcTaskChatWindow.URL, typeof(UI_NpcTaskChatWindow));
            UIObjectFactory.SetPackageItemExtension(UI_UnbindingItemWindow.URL, typeof(UI_UnbindingItemWindow));
            UIObjectFactory.SetPackageItemExtension(UI_QuestionDialogWindow.URL, typeof(UI_QuestionDialogWindow));
            UIObjectFactory.SetPackageItemExtension(UI_FoundItem.URL, typeof(UI_FoundItem));
            UIObjectFactory.SetPackageItemExtension(UI_LoadConfigWindow.URL, typeof(UI_LoadConfigWindow));
            UIObjectFactory.SetPackageItemExtension(UI_UnbindingItem.URL, typeof(UI_UnbindingItem));
            UIObjectFactory.SetPackageItemExtension(UI_FoundItemWindow.URL, typeof(UI_FoundItemWindow));
            UIObjectFactory.SetPackageItemExtension(UI_Lb_Name.URL, typeof(UI_Lb_Name));
        }
    }
}
