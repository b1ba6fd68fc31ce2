/*
 * Wraps a list entry holding an item button, a name label and a buy button, created by name from
 * the UI_LimitActivity package and bound after the base class builds its children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_CntBuyItem : GComponent
    {
        public GButton m_item;
        public GTextField m_txt_name;
        public GButton m_btn_buy;
        public const string URL = "ui://icm5cc7s6qmgrbhs";

        public static UI_CntBuyItem CreateInstance()
        {
            return (UI_CntBuyItem)UIPackage.CreateObject("UI_LimitActivity", "CntBuyItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is left unbound; the three fields map to children 1, 2 and 3 in order.
            m_item = (GButton)GetChildAt(1);
            m_txt_name = (GTextField)GetChildAt(2);
            m_btn_buy = (GButton)GetChildAt(3);
        }
    }
}
