/*
 * Wraps a popup listing gift items, with the m_isShowTipsCon controller, the item list and a close
 * button, created by name from UI_LimitActivity.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_GiftItemListWindow : GComponent
    {
        public Controller m_isShowTipsCon;
        public GList m_itemList;
        public GButton m_closeButton;
        public const string URL = "ui://icm5cc7s6qmgrbhq";

        public static UI_GiftItemListWindow CreateInstance()
        {
            return (UI_GiftItemListWindow)UIPackage.CreateObject("UI_LimitActivity", "GiftItemListWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShowTipsCon = GetControllerAt(0);
            // Children 0 to 3 are not bound, so m_itemList and m_closeButton depend on staying at
            // indices 4 and 5.
            m_itemList = (GList)GetChildAt(4);
            m_closeButton = (GButton)GetChildAt(5);
        }
    }
}
