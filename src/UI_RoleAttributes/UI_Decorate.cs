/*
 * Binds the Decorate view: a select controller, a background button, three content panels, a tab
 * list and a role model desc button. Children 0 to 3 bind in order, and children 4 and 6 are
 * skipped.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_Decorate : GComponent
    {
        public Controller m_ctrl_select;
        public GButton m_Bg;
        public UI_Content1 m_cnt_content0;
        public UI_Content1 m_cnt_content1;
        public UI_Content2 m_cnt_content2;
        public GList m_tabList;
        public GButton m_btn_role_model_desc;
        public const string URL = "ui://qqe8rdvlfhoy22";

        public static UI_Decorate CreateInstance()
        {
            return (UI_Decorate)UIPackage.CreateObject("UI_RoleAttributes", "Decorate");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_select = GetControllerAt(0);
            m_Bg = (GButton)GetChildAt(0);
            // Two children use UI_Content1 and one uses UI_Content2, so the first two share one
            // field layout and one set of child indexes.
            m_cnt_content0 = (UI_Content1)GetChildAt(1);
            m_cnt_content1 = (UI_Content1)GetChildAt(2);
            m_cnt_content2 = (UI_Content2)GetChildAt(3);
            m_tabList = (GList)GetChildAt(5);
            m_btn_role_model_desc = (GButton)GetChildAt(7);
        }
    }
}
