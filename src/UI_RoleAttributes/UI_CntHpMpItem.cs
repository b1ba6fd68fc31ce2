/*
 * Binds the CntHpMpItem component: one controller plus a name text, a progress bar, a needs list,
 * sure and buy buttons, a cost button and an item-name text, taken from children 1 to 7 once the
 * base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_CntHpMpItem : GComponent
    {
        public Controller m_ctrl_type;
        public GTextField m_txt_name;
        public GProgressBar m_bar;
        public GList m_list_needs;
        public GButton m_sureButton;
        public GButton m_buyButton;
        public GButton m_cost;
        public GTextField m_itemName;
        public const string URL = "ui://qqe8rdvlm68gbaa";

        public static UI_CntHpMpItem CreateInstance()
        {
            return (UI_CntHpMpItem)UIPackage.CreateObject("UI_RoleAttributes", "CntHpMpItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_type = GetControllerAt(0);
            m_txt_name = (GTextField)GetChildAt(1);
            m_bar = (GProgressBar)GetChildAt(2);
            m_list_needs = (GList)GetChildAt(3);
            m_sureButton = (GButton)GetChildAt(4);
            m_buyButton = (GButton)GetChildAt(5);
            // m_cost is a GButton, not a text field, so its caption is set through the button's
            // title.
            m_cost = (GButton)GetChildAt(6);
            m_itemName = (GTextField)GetChildAt(7);
        }
    }
}
