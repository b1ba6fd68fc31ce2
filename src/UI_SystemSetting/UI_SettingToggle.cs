/*
 * A toggle button that stores only its controller at index 1 after the base layout is built.
 * UI_SystemSettingBinder registers its URL so CreateInstance's cast can succeed.
 */
using FairyGUI;

namespace UI_SystemSetting
{
    public class UI_SettingToggle : GButton
    {
        public Controller m_selectCtrl;
        public const string URL = "ui://xgfzhdhxh44q16";

        public static UI_SettingToggle CreateInstance()
        {
            return (UI_SettingToggle)UIPackage.CreateObject("UI_SystemSetting", "SettingToggle");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_selectCtrl = GetControllerAt(1);
        }
    }
}
