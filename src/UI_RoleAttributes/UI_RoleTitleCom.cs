/*
 * Button wrapper that exposes two controllers and its background loader. UI_RoleWindow and
 * UI_TitleView each cast one of their children to this type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_RoleTitleCom : GButton
    {
        public Controller m_isShowIcon;
        public Controller m_ctrl_bg;
        public GLoader m_bg;
        public const string URL = "ui://qqe8rdvlfhoyp";

        public static UI_RoleTitleCom CreateInstance()
        {
            return (UI_RoleTitleCom)UIPackage.CreateObject("UI_RoleAttributes", "RoleTitleCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShowIcon = GetControllerAt(0);
            m_ctrl_bg = GetControllerAt(1);
            // The background is a GLoader, so callers can swap its content by setting its url.
            m_bg = (GLoader)GetChildAt(0);
        }
    }
}
