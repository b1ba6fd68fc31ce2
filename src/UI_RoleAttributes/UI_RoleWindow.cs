/*
 * Wrapper for the main role window that binds three controllers and 37 children by index. These
 * cover the paired attribute buttons, auto-add and confirm buttons, name, clan and id texts, a
 * model container and two nested attribute panels. Several fields are typed as wrapper classes, so
 * their casts depend on those types being registered with UIObjectFactory before the window is
 * created. Callers read these fields after CreateInstance to set text, attach click handlers and
 * switch controllers.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_RoleWindow : GComponent
    {
        public Controller m_ctrl_btn_show;
        public Controller m_ctrl_attri_select;
        public Controller m_ctrl_extra;
        public GButton m_Bg;
        public GComponent m_cnt_resource;
        public UI_roleGeneralButton m_practiceButton;
        public UI_roleGeneralButton m_btn_jiezhi;
        public UI_roleGeneralButton m_btn_fetters;
        public GButton m_campBtn;
        public GButton m_btn_vit_l;
        public GButton m_btn_vit_r;
        public GButton m_btn_tgh_l;
        public GButton m_btn_tgh_r;
        public GButton m_btn_str_l;
        public GButton m_btn_str_r;
        public GButton m_btn_dex_l;
        public GButton m_btn_dex_r;
        public GButton m_btn_cancel_add;
        public GButton m_btn_auto_add;
        public GButton m_btn_ok;
        public GGroup m_cnt_auto_btns;
        public GButton m_btn_attr_statery;
        public GButton m_btn_point_add;
        public GGroup m_cnt_btns;
        public UI_ComAddAttris m_cnt_attri_select;
        public GList m_pagingList;
        public GButton m_btn_attr_show;
        public GComponent m_cnt_model;
        public GButton m_btn_title;
        public UI_RoleTitleCom m_RoleTitleCom;
        public GButton m_btn_change_name;
        public GTextField m_txt_clan_name;
        public GTextField m_txt_name;
        public GTextField m_txt_id;
        public GButton m_btn_add_clan;
        public GButton m_btn_copy;
        public GLoader m_btn_center;
        public GButton m_btn_look;
        public UI_CntBaseAttris m_cnt_base;
        public UI_CntUpgradeAttris m_cnt_upgrade;
        public const string URL = "ui://qqe8rdvlm68gb9h";

        public static UI_RoleWindow CreateInstance()
        {
            return (UI_RoleWindow)UIPackage.CreateObject("UI_RoleAttributes", "RoleWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are taken in declaration order, so indices 0 to 2 must keep matching
            // m_ctrl_btn_show, m_ctrl_attri_select and m_ctrl_extra in that order.
            m_ctrl_btn_show = GetControllerAt(0);
            m_ctrl_attri_select = GetControllerAt(1);
            m_ctrl_extra = GetControllerAt(2);
            m_Bg = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            m_practiceButton = (UI_roleGeneralButton)GetChildAt(2);
            m_btn_jiezhi = (UI_roleGeneralButton)GetChildAt(3);
            m_btn_fetters = (UI_roleGeneralButton)GetChildAt(4);
            m_campBtn = (GButton)GetChildAt(5);
            // Attribute buttons come in left/right pairs at consecutive indices, from 6 and 7 for
            // vit through 12 and 13 for dex. The right button of each pair always sits one index
            // after its left.
            m_btn_vit_l = (GButton)GetChildAt(6);
            m_btn_vit_r = (GButton)GetChildAt(7);
            m_btn_tgh_l = (GButton)GetChildAt(8);
            m_btn_tgh_r = (GButton)GetChildAt(9);
            m_btn_str_l = (GButton)GetChildAt(10);
            m_btn_str_r = (GButton)GetChildAt(11);
            m_btn_dex_l = (GButton)GetChildAt(12);
            m_btn_dex_r = (GButton)GetChildAt(13);
            m_btn_cancel_add = (GButton)GetChildAt(14);
            m_btn_auto_add = (GButton)GetChildAt(15);
            m_btn_ok = (GButton)GetChildAt(16);
            // A GGroup is itself an entry in the child list, which is why groups take indices 17
            // and 20 between the buttons.
            m_cnt_auto_btns = (GGroup)GetChildAt(17);
            m_btn_attr_statery = (GButton)GetChildAt(18);
            m_btn_point_add = (GButton)GetChildAt(19);
            m_cnt_btns = (GGroup)GetChildAt(20);
            m_cnt_attri_select = (UI_ComAddAttris)GetChildAt(21);
            m_pagingList = (GList)GetChildAt(22);
            m_btn_attr_show = (GButton)GetChildAt(23);
            // From here the indices jump over unbound children: 24, 29 to 31, 34, 36, 37, 41 and
            // 43. Those children still count in the list, so each one must stay in place for the
            // later casts to line up.
            m_cnt_model = (GComponent)GetChildAt(25);
            m_btn_title = (GButton)GetChildAt(26);
            m_RoleTitleCom = (UI_RoleTitleCom)GetChildAt(27);
            m_btn_change_name = (GButton)GetChildAt(28);
            m_txt_clan_name = (GTextField)GetChildAt(32);
            m_txt_name = (GTextField)GetChildAt(33);
            m_txt_id = (GTextField)GetChildAt(35);
            m_btn_add_clan = (GButton)GetChildAt(38);
            m_btn_copy = (GButton)GetChildAt(39);
            // m_btn_center is cast to GLoader, not GButton, and the child at index 40 must really
            // be a loader.
            m_btn_center = (GLoader)GetChildAt(40);
            m_btn_look = (GButton)GetChildAt(42);
            // The last two fields are nested attribute panels, each cast to its own wrapper class.
            m_cnt_base = (UI_CntBaseAttris)GetChildAt(44);
            m_cnt_upgrade = (UI_CntUpgradeAttris)GetChildAt(45);
        }
    }
}
