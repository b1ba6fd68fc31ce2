/*
 * Binds the ComAttris1 component: ten value buttons (lv, exp, exp_reserve, lv_next, charm, hp,
 * attack, def, quick and mp), a description list and a charm add button, read from children 1 to
 * 12 after the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComAttris1 : GComponent
    {
        public GButton m_txt_lv;
        public GButton m_txt_exp;
        public GButton m_txt_exp_reserve;
        public GButton m_txt_lv_next;
        /// <summary>
        /// Values are shown on GButton objects, so text goes through each button's title rather
        /// than a GTextField.
        /// </summary>
        public GButton m_txt_charm;
        public GButton m_txt_hp;
        public GButton m_txt_attack;
        public GButton m_txt_def;
        public GButton m_txt_quick;
        public GButton m_txt_mp;
        public GList m_list_desc;
        public GButton m_btn_charm_add;
        public const string URL = "ui://qqe8rdvlfhoyi";

        public static UI_ComAttris1 CreateInstance()
        {
            return (UI_ComAttris1)UIPackage.CreateObject("UI_RoleAttributes", "ComAttris1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is not bound, so each index is one above the field's position in this list.
            m_txt_lv = (GButton)GetChildAt(1);
            m_txt_exp = (GButton)GetChildAt(2);
            m_txt_exp_reserve = (GButton)GetChildAt(3);
            m_txt_lv_next = (GButton)GetChildAt(4);
            m_txt_charm = (GButton)GetChildAt(5);
            m_txt_hp = (GButton)GetChildAt(6);
            m_txt_attack = (GButton)GetChildAt(7);
            m_txt_def = (GButton)GetChildAt(8);
            m_txt_quick = (GButton)GetChildAt(9);
            m_txt_mp = (GButton)GetChildAt(10);
            m_list_desc = (GList)GetChildAt(11);
            m_btn_charm_add = (GButton)GetChildAt(12);
        }
    }
}
