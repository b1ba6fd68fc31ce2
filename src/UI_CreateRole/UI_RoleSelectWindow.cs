/*
 * Wraps the "RoleSelectWindow" item of UI_CreateRole, which holds a single typed role-selection
 * component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_RoleSelectWindow : GComponent
    {
        public UI_RoleSelection m_cnt_role_select;

        public const string URL = "ui://vs0o8m36nnf113";

        public static UI_RoleSelectWindow CreateInstance()
        {
            return (UI_RoleSelectWindow)UIPackage.CreateObject("UI_CreateRole", "RoleSelectWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 1 must be a UI_RoleSelection, which requires that class's URL to be registered
            // before this window is built.
            m_cnt_role_select = (UI_RoleSelection)GetChildAt(1);
        }
    }
}
