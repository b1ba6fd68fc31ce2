/*
 * Extends GButton for an item on sale, caching two controllers and four children: the name and
 * price texts, a coin icon loader and a nested item button.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_SellingItem : GButton
    {
        public Controller m_showTypeCon;
        public Controller m_isState;
        public GTextField m_txt_name;
        public GTextField m_price;
        public GLoader m_coin;
        public GButton m_item;
        public const string URL = "ui://8o8xze5qiowc11";

        public static UI_SellingItem CreateInstance()
        {
            return (UI_SellingItem)UIPackage.CreateObject("UI_Auction", "SellingItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is not bound, so these two read indices 1 and 2.
            m_showTypeCon = GetControllerAt(1);
            m_isState = GetControllerAt(2);
            m_txt_name = (GTextField)GetChildAt(2);
            // Children 3 to 7 are unbound, so m_price jumps from the name at 2 to index 8. m_coin
            // and m_item follow at 9 and 10.
            m_price = (GTextField)GetChildAt(8);
            m_coin = (GLoader)GetChildAt(9);
            m_item = (GButton)GetChildAt(10);
        }
    }
}
