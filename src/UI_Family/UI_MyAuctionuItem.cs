/*
 * Item component exposing a state controller, an item button, several text fields, an expandable
 * GList and two buttons. All are fetched by child index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_MyAuctionuItem : GComponent
    {
        public Controller m_stateCtr;
        public GButton m_auctionItem;
        public GTextField m_itemName;
        public GTextField m_time;
        public GList m_expandRecordList;
        public GButton m_expendBtn;
        public GTextField m_currentPrice;
        public GButton m_auctionBtn;
        public const string URL = "ui://afk6ipzjv8dl4k";

        public static UI_MyAuctionuItem CreateInstance()
        {
            return (UI_MyAuctionuItem)UIPackage.CreateObject("UI_Family", "MyAuctionuItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_stateCtr = GetControllerAt(0);
            m_auctionItem = (GButton)GetChildAt(1);
            m_itemName = (GTextField)GetChildAt(2);
            // Children 0, 3, 4, 6 and 7 are skipped. Because the indices are not contiguous, each
            // one must be checked against the layout whenever the layout changes.
            m_time = (GTextField)GetChildAt(5);
            // m_expandRecordList is a GList, so its rows are managed through the list itself
            // rather than as fixed children of this component.
            m_expandRecordList = (GList)GetChildAt(8);
            m_expendBtn = (GButton)GetChildAt(9);
            m_currentPrice = (GTextField)GetChildAt(10);
            m_auctionBtn = (GButton)GetChildAt(11);
        }
    }
}
