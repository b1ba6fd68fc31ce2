/*
 * Wraps the ShopItem button, binding name and count text fields and a nested item button at
 * indices 1, 3 and 6. UI_MarketBinder registers this type for its URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Market
{
    public class UI_ShopItem : GButton
    {
        public GTextField m_name;
        public GTextField m_count;
        public GButton m_item;
        public const string URL = "ui://tibdx10a7jus9";

        public static UI_ShopItem CreateInstance()
        {
            return (UI_ShopItem)UIPackage.CreateObject("UI_Market", "ShopItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = (GTextField)GetChildAt(1);
            m_count = (GTextField)GetChildAt(3);
            m_item = (GButton)GetChildAt(6);
        }
    }
}
