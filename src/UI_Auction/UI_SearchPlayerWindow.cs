/*
 * Binds the search-player dialog to one state controller and twelve children. The children cover
 * OK and cancel buttons, two name inputs each with its own search button, and a head, name and
 * level display. No events are wired in this class, and the fields stay null until
 * ConstructFromXML has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_SearchPlayerWindow : GComponent
    {
        public Controller m_ctr_state;
        public GButton m_bg;
        public GButton m_btn_ok;
        public GTextField m_txt_count;
        public GButton m_btn_cancel;
        public GTextInput m_input_name;
        public GButton m_btn_search;
        public GComponent m_cnt_head;
        public GTextField m_txt_roleName;
        public GTextField m_txt_roleLevel;
        public GButton m_item;
        public GTextInput m_input_name1;
        public GButton m_btn_search1;
        public const string URL = "ui://8o8xze5qtajf3h";

        public static UI_SearchPlayerWindow CreateInstance()
        {
            return (UI_SearchPlayerWindow)UIPackage.CreateObject("UI_Auction", "SearchPlayerWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // m_ctr_state is read by position, at index 0.
            m_ctr_state = GetControllerAt(0);
            m_bg = (GButton)GetChildAt(0);
            m_btn_ok = (GButton)GetChildAt(2);
            m_txt_count = (GTextField)GetChildAt(3);
            m_btn_cancel = (GButton)GetChildAt(4);
            // The first input and search pair sits at children 6 and 7.
            m_input_name = (GTextInput)GetChildAt(6);
            m_btn_search = (GButton)GetChildAt(7);
            m_cnt_head = (GComponent)GetChildAt(10);
            m_txt_roleName = (GTextField)GetChildAt(11);
            m_txt_roleLevel = (GTextField)GetChildAt(12);
            m_item = (GButton)GetChildAt(14);
            // A second input and search pair sits at 16 and 17, separate from the pair at 6 and 7.
            // Each is a distinct child and must be handled through its own field.
            m_input_name1 = (GTextInput)GetChildAt(16);
            m_btn_search1 = (GButton)GetChildAt(17);
        }
    }
}
