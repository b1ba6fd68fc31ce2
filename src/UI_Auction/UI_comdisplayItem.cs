/*
 * Extends GButton for a listing entry, caching three controllers from index 1. It also caches six
 * children: a nested item button, the name, price, count and times texts, and a coin icon loader.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_comdisplayItem : GButton
    {
        public Controller m_isPullOnCon;
        public Controller m_ctrl_time;
        public Controller m_ctrl_myOrder;
        public GButton m_item;
        public GTextField m_name;
        public GTextField m_priceNum;
        public GLoader m_coinIcon;
        public GTextField m_count;
        public GTextField m_txt_times;
        public const string URL = "ui://8o8xze5qiowct";

        public static UI_comdisplayItem CreateInstance()
        {
            return (UI_comdisplayItem)UIPackage.CreateObject("UI_Auction", "comdisplayItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is left unbound, so the three fields read indices 1 to 3.
            m_isPullOnCon = GetControllerAt(1);
            m_ctrl_time = GetControllerAt(2);
            m_ctrl_myOrder = GetControllerAt(3);
            m_item = (GButton)GetChildAt(1);
            m_name = (GTextField)GetChildAt(5);
            // m_priceNum, m_count and m_txt_times are all plain GTextFields at 7, 9 and 12, like
            // m_name at 5. A reorder among these texts would bind the wrong field without
            // throwing.
            m_priceNum = (GTextField)GetChildAt(7);
            m_coinIcon = (GLoader)GetChildAt(8);
            m_count = (GTextField)GetChildAt(9);
            m_txt_times = (GTextField)GetChildAt(12);
        }
    }
}
