/*
 * Binds the ComAddAttris component, which holds two parallel sets of controls: four value buttons
 * and a description list for hp, attack, def and quick, and four for vit, str, tgh and dex. Each
 * set has its own controller, button list, and modify, reset and start buttons. A nature panel and
 * a back button complete the view, and every field is filled by child position after the base
 * class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComAddAttris : GComponent
    {
        public Controller m_ctrl_btn1;
        public Controller m_ctrl_btn2;
        public GButton m_txt_hp;
        public GButton m_txt_attack;
        public GButton m_txt_def;
        public GButton m_txt_quick;
        public GList m_list_desc1;
        public GButton m_txt_vit;
        public GButton m_txt_str;
        public GButton m_txt_tgh;
        public GButton m_txt_dex;
        public GList m_list_desc2;
        public UI_ComNatureInfo1 m_cnt_nature;
        public GList m_list_btns1;
        public GButton m_btn_modify1;
        public GList m_list_btns2;
        public GButton m_btn_modify2;
        public GButton m_btn_reset1;
        public GButton m_btn_start1;
        public GButton m_btn_reset2;
        public GButton m_btn_start2;
        public GButton m_btn_back;
        public const string URL = "ui://qqe8rdvlwky85r";

        public static UI_ComAddAttris CreateInstance()
        {
            return (UI_ComAddAttris)UIPackage.CreateObject("UI_RoleAttributes", "ComAddAttris");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_btn1 = GetControllerAt(0);
            m_ctrl_btn2 = GetControllerAt(1);
            // Child 0 is unbound; children 1 to 10 follow the same order as children 0 to 9 of
            // UI_ComAttris1S3, which uses the same field names.
            m_txt_hp = (GButton)GetChildAt(1);
            m_txt_attack = (GButton)GetChildAt(2);
            m_txt_def = (GButton)GetChildAt(3);
            m_txt_quick = (GButton)GetChildAt(4);
            m_list_desc1 = (GList)GetChildAt(5);
            m_txt_vit = (GButton)GetChildAt(6);
            m_txt_str = (GButton)GetChildAt(7);
            m_txt_tgh = (GButton)GetChildAt(8);
            m_txt_dex = (GButton)GetChildAt(9);
            m_list_desc2 = (GList)GetChildAt(10);
            // The nature panel here is UI_ComNatureInfo1, whereas UI_CntBaseAttris uses
            // UI_RoleComNatureInfo1 under the same field name.
            m_cnt_nature = (UI_ComNatureInfo1)GetChildAt(11);
            m_list_btns1 = (GList)GetChildAt(12);
            m_btn_modify1 = (GButton)GetChildAt(13);
            m_list_btns2 = (GList)GetChildAt(14);
            m_btn_modify2 = (GButton)GetChildAt(15);
            m_btn_reset1 = (GButton)GetChildAt(16);
            m_btn_start1 = (GButton)GetChildAt(17);
            m_btn_reset2 = (GButton)GetChildAt(18);
            m_btn_start2 = (GButton)GetChildAt(19);
            m_btn_back = (GButton)GetChildAt(20);
        }
    }
}
