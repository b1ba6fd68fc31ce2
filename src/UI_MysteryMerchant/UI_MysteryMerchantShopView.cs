/*
 * Wraps the MysteryMerchantShopView component. It binds the item name and rich description, a
 * nested counter, cost and owned-currency icons with their texts, recharge and buy buttons, an
 * item list, a tips button and a frame group. All twelve are bound by fixed child index after the
 * base class builds the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MysteryMerchant
{
    public class UI_MysteryMerchantShopView : GComponent
    {
        public GTextField m_shopItemName;
        public GRichTextField m_shopItemDes;
        public UI_CounterItem m_counter;
        public GLoader m_costIcon;
        public GTextField m_price;
        public GLoader m_hasCostIcon;
        public GTextField m_count;
        public GButton m_rechargeBtn;
        public GButton m_buyBtn;
        public GList m_shopItemList;
        public GButton m_tipsBtn;
        public GGroup m_Frame;
        public const string URL = "ui://ueb149s9ez947";

        public static UI_MysteryMerchantShopView CreateInstance()
        {
            return (UI_MysteryMerchantShopView)UIPackage.CreateObject("UI_MysteryMerchant", "MysteryMerchantShopView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_shopItemName = (GTextField)GetChildAt(1);
            m_shopItemDes = (GRichTextField)GetChildAt(3);
            // The counter cast needs UI_CounterItem registered by UI_MysteryMerchantBinder.BindAll
            // before this view is constructed. Otherwise the child is a plain component and the
            // cast throws.
            m_counter = (UI_CounterItem)GetChildAt(4);
            m_costIcon = (GLoader)GetChildAt(7);
            m_price = (GTextField)GetChildAt(8);
            m_hasCostIcon = (GLoader)GetChildAt(11);
            m_count = (GTextField)GetChildAt(12);
            m_rechargeBtn = (GButton)GetChildAt(13);
            m_buyBtn = (GButton)GetChildAt(14);
            m_shopItemList = (GList)GetChildAt(16);
            m_tipsBtn = (GButton)GetChildAt(18);
            m_Frame = (GGroup)GetChildAt(19);
        }
    }
}
