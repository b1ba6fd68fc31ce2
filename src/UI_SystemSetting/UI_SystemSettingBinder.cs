/*
 * Registers each system-setting resource URL with UIObjectFactory so UIPackage.CreateObject
 * returns these classes, including for children built inside a parent such as
 * UI_SystemSettingWindow. BindAll must run before any of them is created.
 */
using FairyGUI;

namespace UI_SystemSetting
{
    public class UI_SystemSettingBinder
    {
        public static void BindAll()
        {
            // The first four calls use the classes' own URL constants. The rest pass URL literals,
            // so a resource moved in the package must be updated here by hand.
            UIObjectFactory.SetPackageItemExtension(UI_SystemSettingWindow.URL, typeof(UI_SystemSettingWindow));
            UIObjectFactory.SetPackageItemExtension(UI_SettingSwicth.URL, typeof(UI_SettingSwicth));
            UIObjectFactory.SetPackageItemExtension(UI_SystemSettingView.URL, typeof(UI_SystemSettingView));
            UIObjectFactory.SetPackageItemExtension(UI_SettingToggle.URL, typeof(UI_SettingToggle));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxh44q17", typeof(UI_SettingPopupBtn));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxh44q18", typeof(UI_ParamSettingItem));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxh44q1b", typeof(UI_SettingPopupList));
            // UI_SystemSettingWindow casts children to UI_BattleSettingView and
            // UI_PasswordLockerView, so dropping these lines makes that window's construction
            // throw.
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxh44q1h", typeof(UI_BattleSettingView));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxh44q1i", typeof(UI_PetSetting));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxh44q1j", typeof(UI_OtherSetting));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxkk6a2h", typeof(UI_PasswordLockerView));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxkk6a2q", typeof(UI_PasswordLockerOperateWindow));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxy8qh24", typeof(UI_PlayerActionSettingItem));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxy8qh25", typeof(UI_PetActionSettingItem));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxy8qh26", typeof(UI_BloodSettingItem));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxy8qh27", typeof(UI_ReviveSettingItem));
            UIObjectFactory.SetPackageItemExtension("ui://xgfzhdhxy8qh28", typeof(UI_EnergySettingItem));
        }
    }
}
