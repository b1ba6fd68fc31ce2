/*
 * Binds a sale confirmation popup with a mask, cancel and use buttons, a name field, an icon
 * loader, a price field and an item button. It is created through the package factory.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_ItemSaleDisplayWindow : GComponent {
        public GGraph m_mask;
        public GButton m_cacelBtn;
        public GButton m_useBtn;
        public GTextField m_name;
        public GLoader m_icon;
        public GTextField m_price;
        public GButton m_item;
        public const string URL = "ui://5iorjarhgoua6h";

        public static UI_ItemSaleDisplayWindow CreateInstance() {
            return (UI_ItemSaleDisplayWindow)UIPackage.CreateObject("UI_Bag", "ItemSaleDisplayWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_mask = (GGraph)GetChildAt(0);
            m_cacelBtn = (GButton)GetChildAt(4);
            m_useBtn = (GButton)GetChildAt(5);
            m_name = (GTextField)GetChildAt(6);
            // Children 7 and 8 are not bound, so the icon loader is read at index 9 and the next
            // two fields follow at 10 and 11.
            m_icon = (GLoader)GetChildAt(9);
            m_price = (GTextField)GetChildAt(10);
            m_item = (GButton)GetChildAt(11);
        }
    }
}
