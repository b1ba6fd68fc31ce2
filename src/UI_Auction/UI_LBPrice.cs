/*
 * Extends GLabel to show a price. ConstructFromXML fetches a controller, a text field for the
 * amount and a GLoader for the coin icon by index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_LBPrice : GLabel
    {
        public Controller m_ctrl_hideIcon;
        public GTextField m_price;
        public GLoader m_coin;
        public const string URL = "ui://8o8xze5qtajf3f";

        public static UI_LBPrice CreateInstance()
        {
            return (UI_LBPrice)UIPackage.CreateObject("UI_Auction", "LBPrice");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The first controller is bound here at index 0, while children 0 and 1 are left
            // unbound.
            m_ctrl_hideIcon = GetControllerAt(0);
            m_price = (GTextField)GetChildAt(2);
            m_coin = (GLoader)GetChildAt(3);
        }
    }
}
