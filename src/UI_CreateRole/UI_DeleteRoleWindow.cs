/*
 * Wraps DeleteRoleWindow, whose only bound child, at index 0, is a UI_DeleteRole panel. That cast
 * needs UI_DeleteRole to be registered first, as BindAll does.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_DeleteRoleWindow : GComponent
    {
        public UI_DeleteRole m_cnt_delRole;
        public const string URL = "ui://vs0o8m36qhg233";

        public static UI_DeleteRoleWindow CreateInstance()
        {
            return (UI_DeleteRoleWindow)UIPackage.CreateObject("UI_CreateRole", "DeleteRoleWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_cnt_delRole = (UI_DeleteRole)GetChildAt(0);
        }
    }
}
