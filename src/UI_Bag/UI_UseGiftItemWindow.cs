/*
 * Binds a gift-use popup with a mask, a title, a use button, a gift list, a close button and an
 * embedded counter item. It also binds its own delete and add buttons at indices 8 and 9.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_UseGiftItemWindow : GComponent {
        public GGraph m_mask;
        public GTextField m_title;
        public GButton m_useBtn;
        public GList m_giftList;
        public GButton m_closeBtn;
        public UI_CounterItem m_counterItem;
        public GButton m_delBtn;
        public GButton m_addBtn;
        public const string URL = "ui://5iorjarhhk5l6j";

        public static UI_UseGiftItemWindow CreateInstance() {
            return (UI_UseGiftItemWindow)UIPackage.CreateObject("UI_Bag", "UseGiftItemWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_mask = (GGraph)GetChildAt(0);
            m_title = (GTextField)GetChildAt(3);
            m_useBtn = (GButton)GetChildAt(4);
            m_giftList = (GList)GetChildAt(5);
            m_closeBtn = (GButton)GetChildAt(6);
            m_counterItem = (UI_CounterItem)GetChildAt(7);
            // These buttons are direct children of the window. They are separate objects from the
            // buttons inside the embedded counter item, so handlers attached to one set do not
            // fire for the other.
            m_delBtn = (GButton)GetChildAt(8);
            m_addBtn = (GButton)GetChildAt(9);
        }
    }
}
