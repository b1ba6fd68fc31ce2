/*
 * Binds the parts of a count-selection popup: a view controller, a mask graph, cancel and use
 * buttons, an embedded counter, its own delete and add buttons, name and count text fields, and an
 * item button.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_ItemCountSelectWindow : GComponent {
        public Controller m_viewCtrl;
        public GGraph m_mask;
        public GButton m_cacelBtn;
        public GButton m_useBtn;
        public UI_CounterItem m_counterItem;
        public GButton m_delBtn;
        public GButton m_addBtn;
        public GTextField m_name;
        public GTextField m_count;
        public GButton m_item;
        public const string URL = "ui://5iorjarhgoua6b";

        public static UI_ItemCountSelectWindow CreateInstance() {
            // The cast succeeds only if the package factory builds this class for the item, which
            // means the class must be registered as that item's extension; any other type makes
            // the cast throw.
            return (UI_ItemCountSelectWindow)UIPackage.CreateObject("UI_Bag", "ItemCountSelectWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_viewCtrl = GetControllerAt(0);
            m_mask = (GGraph)GetChildAt(0);
            m_cacelBtn = (GButton)GetChildAt(4);
            m_useBtn = (GButton)GetChildAt(5);
            m_counterItem = (UI_CounterItem)GetChildAt(6);
            m_delBtn = (GButton)GetChildAt(7);
            m_addBtn = (GButton)GetChildAt(8);
            m_name = (GTextField)GetChildAt(9);
            // Index 10 is skipped, so the count field and item button sit at 11 and 12. Inserting
            // a child before them in the layout shifts both indices.
            m_count = (GTextField)GetChildAt(11);
            m_item = (GButton)GetChildAt(12);
        }
    }
}
