/*
 * Wraps the "SettingWindow" item of UI_CreateRole, which holds a single UI_Setting component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_SettingWindow : GComponent
    {
        public UI_Setting m_cnt_setting;

        public const string URL = "ui://vs0o8m36nnf114";

        public static UI_SettingWindow CreateInstance()
        {
            return (UI_SettingWindow)UIPackage.CreateObject("UI_CreateRole", "SettingWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 1 is cast to UI_Setting, so the nested UI_Setting is also built and caches its
            // own children.
            m_cnt_setting = (UI_Setting)GetChildAt(1);
        }
    }
}
