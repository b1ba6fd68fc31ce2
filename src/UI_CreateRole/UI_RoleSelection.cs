/*
 * Wraps the "RoleSelection" item of UI_CreateRole. It caches a background button, a typed
 * role-info component and the role list by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_RoleSelection : GComponent
    {
        public GButton m_Bg;
        public UI_RoleSelectInfoCom m_cnt_role_info;
        public GList m_list_role;

        public const string URL = "ui://vs0o8m36nnf1s";

        public static UI_RoleSelection CreateInstance()
        {
            return (UI_RoleSelection)UIPackage.CreateObject("UI_CreateRole", "RoleSelection");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Bg = (GButton)GetChildAt(0);
            // The cast only passes if UI_RoleSelectInfoCom was registered before creation, so the
            // child is built as that class.
            m_cnt_role_info = (UI_RoleSelectInfoCom)GetChildAt(1);
            m_list_role = (GList)GetChildAt(2);
        }
    }
}
