/*
 * Detail panel that exposes one controller and five text fields for the caller to fill.
 * UI_TitleView holds it as m_roleTitleAttriCom.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_roleTitleAttriCom : GComponent
    {
        public Controller m_isShowTime;
        public GTextField m_desc_name;
        public GTextField m_titleDec;
        public GTextField m_attrAdd;
        public GTextField m_getText;
        public GTextField m_timeText;
        public const string URL = "ui://qqe8rdvlfhoy12";

        public static UI_roleTitleAttriCom CreateInstance()
        {
            return (UI_roleTitleAttriCom)UIPackage.CreateObject("UI_RoleAttributes", "roleTitleAttriCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShowTime = GetControllerAt(0);
            m_desc_name = (GTextField)GetChildAt(0);
            m_titleDec = (GTextField)GetChildAt(1);
            // Indices 2, 4, 5, 7 and 8 are skipped, so the text fields must stay at the bound
            // indices for these casts to succeed.
            m_attrAdd = (GTextField)GetChildAt(3);
            m_getText = (GTextField)GetChildAt(6);
            m_timeText = (GTextField)GetChildAt(9);
        }
    }
}
