/*
 * Binds the Content1 panel: three controllers (state, attris and list), a name text, a model
 * component, remove and wear buttons for skin and for attris, a UI_roleTitleAttriCom description,
 * and the skin and tag lists. Children 3 to 9 bind in order, child 10 is skipped, and the lists
 * sit at 11 and 12. UI_Decorate holds two instances of this class, so a change here affects both.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_Content1 : GComponent
    {
        public Controller m_ctrl_state;
        public Controller m_ctrl_attris;
        public Controller m_ctrl_list;
        public GTextField m_txt_name;
        public GComponent m_cnt_model;
        public GButton m_btn_remove_skin;
        public GButton m_btn_wear_skin;
        public GButton m_btn_remove_attris;
        public GButton m_btn_wear_attris;
        public UI_roleTitleAttriCom m_cnt_desc;
        public GList m_list_skin;
        public GList m_tagList;
        public const string URL = "ui://qqe8rdvlfhoy25";

        public static UI_Content1 CreateInstance()
        {
            return (UI_Content1)UIPackage.CreateObject("UI_RoleAttributes", "Content1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_state = GetControllerAt(0);
            m_ctrl_attris = GetControllerAt(1);
            m_ctrl_list = GetControllerAt(2);
            m_txt_name = (GTextField)GetChildAt(3);
            m_cnt_model = (GComponent)GetChildAt(4);
            m_btn_remove_skin = (GButton)GetChildAt(5);
            m_btn_wear_skin = (GButton)GetChildAt(6);
            m_btn_remove_attris = (GButton)GetChildAt(7);
            m_btn_wear_attris = (GButton)GetChildAt(8);
            m_cnt_desc = (UI_roleTitleAttriCom)GetChildAt(9);
            m_list_skin = (GList)GetChildAt(11);
            m_tagList = (GList)GetChildAt(12);
        }
    }
}
