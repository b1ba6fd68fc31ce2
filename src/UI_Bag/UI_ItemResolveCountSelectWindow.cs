/*
 * Binds a count-selection popup for resolving items: a mask, cancel and use buttons, an embedded
 * counter item, separate delete and add buttons, and a rich text title. It has no controller
 * binding.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_ItemResolveCountSelectWindow : GComponent {
        public GGraph m_mask;
        public GButton m_cacelBtn;
        public GButton m_useBtn;
        public UI_CounterItem m_counterItem;
        public GButton m_delBtn;
        public GButton m_addBtn;
        public GRichTextField m_title;
        public const string URL = "ui://5iorjarhr9wfb3e";

        public static UI_ItemResolveCountSelectWindow CreateInstance() {
            return (UI_ItemResolveCountSelectWindow)UIPackage.CreateObject("UI_Bag", "ItemResolveCountSelectWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            // The base call above must run first, because it creates the children this method
            // reads by index. Binding before it would find no children.
            m_mask = (GGraph)GetChildAt(0);
            m_cacelBtn = (GButton)GetChildAt(4);
            m_useBtn = (GButton)GetChildAt(5);
            m_counterItem = (UI_CounterItem)GetChildAt(6);
            m_delBtn = (GButton)GetChildAt(7);
            m_addBtn = (GButton)GetChildAt(8);
            m_title = (GRichTextField)GetChildAt(9);
        }
    }
}
