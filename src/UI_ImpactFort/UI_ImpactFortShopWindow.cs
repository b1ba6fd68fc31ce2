/*
 * Wraps the ImpactFortShopWindow component and exposes a background button, a resource container,
 * a shop item list, name and description text, a counter, the cost icon and price, the
 * owned-currency icon and count, recharge and buy buttons, and a frame group. CreateInstance
 * creates it; ConstructFromXML binds these by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_ImpactFortShopWindow : GComponent
    {
        public GButton m_bg;
        public GComponent m_cnt_resource;
        public GList m_shopItemList;
        public GTextField m_shopItemName;
        public GRichTextField m_shopItemDes;
        public UI_CounterItem m_counter;
        public GLoader m_costIcon;
        public GTextField m_price;
        public GLoader m_hasCostIcon;
        public GTextField m_count;
        public GButton m_rechargeBtn;
        public GButton m_buyBtn;
        public GGroup m_Frame;

        public const string URL = "ui://3lcwpvg2mqztk";

        public static UI_ImpactFortShopWindow CreateInstance()
        {
            return (UI_ImpactFortShopWindow)UIPackage.CreateObject("UI_ImpactFort", "ImpactFortShopWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The background is a GButton, so it can raise click events of its own.
            m_bg = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            m_shopItemList = (GList)GetChildAt(3);
            m_shopItemName = (GTextField)GetChildAt(5);
            m_shopItemDes = (GRichTextField)GetChildAt(6);
            // The cast to UI_CounterItem needs that resource registered to the class, or the cast
            // throws.
            m_counter = (UI_CounterItem)GetChildAt(8);
            m_costIcon = (GLoader)GetChildAt(11);
            m_price = (GTextField)GetChildAt(12);
            m_hasCostIcon = (GLoader)GetChildAt(15);
            m_count = (GTextField)GetChildAt(16);
            m_rechargeBtn = (GButton)GetChildAt(17);
            m_buyBtn = (GButton)GetChildAt(18);
            // m_Frame is a group and takes a child index like the other elements.
            m_Frame = (GGroup)GetChildAt(20);
        }
    }
}
