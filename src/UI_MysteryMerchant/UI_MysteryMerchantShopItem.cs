/*
 * Wraps the MysteryMerchantShopItem button. After construction it caches an item status
 * controller, price and name texts, a money icon loader, a nested item button and a purchase count
 * text by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MysteryMerchant
{
    public class UI_MysteryMerchantShopItem : GButton
    {
        public FairyGUI.Controller m_itemStatus;
        public GTextField m_price;
        public GLoader m_moneyIcon;
        public GTextField m_name;
        public GButton m_item;
        public GTextField m_buyCountText;
        public const string URL = "ui://ueb149s9ez944";

        public static UI_MysteryMerchantShopItem CreateInstance()
        {
            return (UI_MysteryMerchantShopItem)UIPackage.CreateObject("UI_MysteryMerchant", "MysteryMerchantShopItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only this controller is bound, at index 0. Children 0, 1, 6 and 7 are skipped, so
            // layout edits must keep the remaining indices in place.
            m_itemStatus = GetControllerAt(0);
            m_price = (GTextField)GetChildAt(2);
            m_moneyIcon = (GLoader)GetChildAt(3);
            m_name = (GTextField)GetChildAt(4);
            m_item = (GButton)GetChildAt(5);
            m_buyCountText = (GTextField)GetChildAt(8);
        }
    }
}
