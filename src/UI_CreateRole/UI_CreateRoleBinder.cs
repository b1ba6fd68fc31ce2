/*
 * Registers twenty UI_CreateRole package item URLs with their wrapper classes, so that FairyGUI
 * creates those classes instead of plain components. BindAll must run before any of these items is
 * created, including items nested in others, because every CreateInstance and child cast relies on
 * the registered type.
 */
using FairyGUI;

namespace UI_CreateRole
{
    public class UI_CreateRoleBinder
    {
        public static void BindAll()
        {
						// Most entries pass the class's URL constant, but seven pass literal
						// strings. The class is bound only to the exact URL given here, so each
						// literal must match its item.
						UIObjectFactory.SetPackageItemExtension(UI_CreateWindow.URL, typeof(UI_CreateWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CharacterSelection.URL, typeof(UI_CharacterSelection));
			UIObjectFactory.SetPackageItemExtension(UI_ComPowerInfo.URL, typeof(UI_ComPowerInfo));
			UIObjectFactory.SetPackageItemExtension(UI_ComNatureInfo.URL, typeof(UI_ComNatureInfo));
			UIObjectFactory.SetPackageItemExtension(UI_ComUserInfo.URL, typeof(UI_ComUserInfo));
			UIObjectFactory.SetPackageItemExtension("ui://vs0o8m36hnd0g", typeof(UI_Setting));
			UIObjectFactory.SetPackageItemExtension(UI_CreateNewWindow.URL, typeof(UI_CreateNewWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CreateDetailedNewWindow.URL, typeof(UI_CreateDetailedNewWindow));
			UIObjectFactory.SetPackageItemExtension("ui://vs0o8m36kj0o40", typeof(UI_createHeadSelectItem));
			UIObjectFactory.SetPackageItemExtension(UI_RoleSelectInfoCom.URL, typeof(UI_RoleSelectInfoCom));
			UIObjectFactory.SetPackageItemExtension("ui://vs0o8m36nnf113", typeof(UI_RoleSelectWindow));
			UIObjectFactory.SetPackageItemExtension("ui://vs0o8m36nnf114", typeof(UI_SettingWindow));
			UIObjectFactory.SetPackageItemExtension("ui://vs0o8m36nnf1s", typeof(UI_RoleSelection));
			UIObjectFactory.SetPackageItemExtension("ui://vs0o8m36nnf1u", typeof(UI_cnt_role_cell));
			UIObjectFactory.SetPackageItemExtension(UI_Component8.URL, typeof(UI_Component8));
			UIObjectFactory.SetPackageItemExtension(UI_Component9.URL, typeof(UI_Component9));
			UIObjectFactory.SetPackageItemExtension(UI_DeleteRoleWindow.URL, typeof(UI_DeleteRoleWindow));
			UIObjectFactory.SetPackageItemExtension(UI_DeleteRole.URL, typeof(UI_DeleteRole));
			UIObjectFactory.SetPackageItemExtension(UI_BirthWindow.URL, typeof(UI_BirthWindow));
			// UI_BirthWindow casts its children 5 to 8 to UI_VillageName, which can succeed only
			// if that class is registered.
			UIObjectFactory.SetPackageItemExtension("ui://vs0o8m36txuhq", typeof(UI_VillageName));
        }
    }
}
