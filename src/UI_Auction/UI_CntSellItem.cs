/*
 * Extends GButton for a sell-list entry, caching one controller and three children: a nested item
 * button, a selection frame image and a time text.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_CntSellItem : GButton
    {
        public Controller m_ctrl_type;
        public GButton m_item;
        public GImage m_selectFrame;
        public GTextField m_time;
        public const string URL = "ui://8o8xze5qiowcz";

        public static UI_CntSellItem CreateInstance()
        {
            return (UI_CntSellItem)UIPackage.CreateObject("UI_Auction", "CntSellItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is left unbound, so m_ctrl_type is the second controller in the
            // button's list.
            m_ctrl_type = GetControllerAt(1);
            m_item = (GButton)GetChildAt(0);
            m_selectFrame = (GImage)GetChildAt(1);
            m_time = (GTextField)GetChildAt(2);
        }
    }
}
