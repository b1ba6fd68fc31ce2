/*
 * Wraps a packaged component with an add button, a delete button and a text input; the
 * count-select, resolve and gift windows in this package embed it as a child.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_CounterItem : GComponent {
        public GButton m_addBtn;
        public GButton m_delBtn;
        public GTextInput m_count;
        public const string URL = "ui://5iorjarhgoua6d";

        public static UI_CounterItem CreateInstance() {
            return (UI_CounterItem)UIPackage.CreateObject("UI_Bag", "CounterItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            // Child 0 is left unbound, and indices follow the layout's child order, so reordering
            // children in the editor breaks these casts.
            m_addBtn = (GButton)GetChildAt(1);
            m_delBtn = (GButton)GetChildAt(2);
            m_count = (GTextInput)GetChildAt(3);
        }
    }
}
