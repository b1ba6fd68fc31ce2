/*
 * Wraps the ShopItem resource as a button and exposes a status controller, price and name labels,
 * a currency icon, an item button and a purchase-count label. CreateInstance creates it and
 * ConstructFromXML binds these by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_ShopItem : GButton
    {
        public Controller m_itemStatus;
        public GTextField m_price;
        public GLoader m_moneyIcon;
        public GTextField m_name;
        public GButton m_item;
        public GTextField m_buyCountText;

        public const string URL = "ui://3lcwpvg2mqztq";

        public static UI_ShopItem CreateInstance()
        {
            return (UI_ShopItem)UIPackage.CreateObject("UI_ImpactFort", "ShopItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The status controller is fetched separately from the children, at controller index
            // 0.
            m_itemStatus = GetControllerAt(0);
            m_price = (GTextField)GetChildAt(2);
            m_moneyIcon = (GLoader)GetChildAt(3);
            m_name = (GTextField)GetChildAt(4);
            m_item = (GButton)GetChildAt(5);
            m_buyCountText = (GTextField)GetChildAt(7);
        }
    }
}
