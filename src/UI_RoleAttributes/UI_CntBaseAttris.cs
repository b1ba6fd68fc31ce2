/*
 * Binds the CntBaseAttris component of the UI_RoleAttributes package to typed fields, so other
 * code can reach its pages, HP, MP and exp bars, buttons and nested attribute panels.
 * CreateInstance asks UIPackage to build the object, and ConstructFromXML then lets the base class
 * build the children before each field is filled from a fixed child position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_CntBaseAttris : GComponent
    {
        public Controller m_ctrl_extra;
        public GList m_upPage;
        public GButton m_btn_alterNature;
        public UI_RoleComNatureInfo1 m_cnt_nature;
        public GProgressBar m_bar_hp;
        public GProgressBar m_bar_mp;
        public GButton m_btn_alterHp;
        public GButton m_redpoint;
        public GTextField m_txt_level;
        public GProgressBar m_bar_exp;
        public GList m_downPage;
        public UI_CntAttrisBg m_cnt_base;
        public UI_CntAttrisBg m_cnt_extra;
        public UI_ComAttris1S3 m_cnt_baseAtrris;
        public UI_ComAttris2S3 m_cnt_extraAttris;
        public GButton m_btn_add_point;
        public GButton m_btn_pet;
        public GButton m_btn_equit;
        public GGraph m_guidePos;
        public GTextField m_txt_point;
        public const string URL = "ui://qqe8rdvlm68gba2";

        public static UI_CntBaseAttris CreateInstance()
        {
            // The cast throws InvalidCastException if the object built is not a UI_CntBaseAttris;
            // a null result passes through the cast as null.
            return (UI_CntBaseAttris)UIPackage.CreateObject("UI_RoleAttributes", "CntBaseAttris");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must run first: the base call creates the children and controllers that every lookup
            // below reads.
            base.ConstructFromXML(xml);

            m_ctrl_extra = GetControllerAt(0);
            // Indexes are positions in the child list, not names, and gaps such as 1, 2, 7 and 8
            // are children left unbound. Reordering children in the package shifts every later
            // index, so these casts then fail or bind the wrong widget.
            m_upPage = (GList)GetChildAt(0);
            m_btn_alterNature = (GButton)GetChildAt(3);
            m_cnt_nature = (UI_RoleComNatureInfo1)GetChildAt(4);
            m_bar_hp = (GProgressBar)GetChildAt(5);
            m_bar_mp = (GProgressBar)GetChildAt(6);
            m_btn_alterHp = (GButton)GetChildAt(9);
            m_redpoint = (GButton)GetChildAt(10);
            m_txt_level = (GTextField)GetChildAt(11);
            m_bar_exp = (GProgressBar)GetChildAt(12);
            m_downPage = (GList)GetChildAt(14);
            m_cnt_base = (UI_CntAttrisBg)GetChildAt(15);
            // m_cnt_base and m_cnt_extra share the UI_CntAttrisBg type but are distinct children,
            // 15 and 16.
            m_cnt_extra = (UI_CntAttrisBg)GetChildAt(16);
            m_cnt_baseAtrris = (UI_ComAttris1S3)GetChildAt(17);
            m_cnt_extraAttris = (UI_ComAttris2S3)GetChildAt(18);
            m_btn_add_point = (GButton)GetChildAt(19);
            m_btn_pet = (GButton)GetChildAt(20);
            m_btn_equit = (GButton)GetChildAt(21);
            m_guidePos = (GGraph)GetChildAt(24);
            m_txt_point = (GTextField)GetChildAt(27);
        }
    }
}
