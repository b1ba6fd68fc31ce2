/*
 * Title browsing view that binds four controllers, the title and tag lists, a close button, a
 * model container, an attribute detail panel, a name text, two buttons and a title preview. The
 * caller can fill the lists and switch states from this one object. UI_TitleWindow holds it as its
 * child 1.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_TitleView : GComponent
    {
        public Controller m_isWearLook;
        public Controller m_isWearAttr;
        public Controller m_isTitlePos;
        public Controller m_tagCut;
        public GList m_list_title;
        public GList m_tagList;
        public GButton m_btn_close;
        public GComponent m_petModel;
        public UI_roleTitleAttriCom m_roleTitleAttriCom;
        public GTextField m_txt_name;
        public GButton m_btn_show_model;
        public GButton m_btn_equitment;
        public UI_RoleTitleCom m_roleTitleCom;
        public const string URL = "ui://qqe8rdvldgigbb1";

        public static UI_TitleView CreateInstance()
        {
            return (UI_TitleView)UIPackage.CreateObject("UI_RoleAttributes", "TitleView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isWearLook = GetControllerAt(0);
            m_isWearAttr = GetControllerAt(1);
            m_isTitlePos = GetControllerAt(2);
            m_tagCut = GetControllerAt(3);
            m_list_title = (GList)GetChildAt(4);
            m_tagList = (GList)GetChildAt(5);
            m_btn_close = (GButton)GetChildAt(7);
            m_petModel = (GComponent)GetChildAt(8);
            // This cast and the one at index 14 need UI_roleTitleAttriCom and UI_RoleTitleCom to
            // be registered as package extensions before the view is built.
            m_roleTitleAttriCom = (UI_roleTitleAttriCom)GetChildAt(9);
            m_txt_name = (GTextField)GetChildAt(11);
            m_btn_show_model = (GButton)GetChildAt(12);
            m_btn_equitment = (GButton)GetChildAt(13);
            m_roleTitleCom = (UI_RoleTitleCom)GetChildAt(14);
        }
    }
}
