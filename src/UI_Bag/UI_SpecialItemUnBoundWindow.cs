/*
 * Binds a popup with a pet list and a bag list, a count text field, and close and confirm buttons.
 * All five come from children 7 to 11, after seven unbound leading children.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_SpecialItemUnBoundWindow : GComponent {
        public GList m_petList;
        public GList m_bagList;
        public GTextField m_count;
        public GButton m_closeButton;
        public GButton m_sureBtn;
        public const string URL = "ui://5iorjarh8lkfb5";

        public static UI_SpecialItemUnBoundWindow CreateInstance() {
            return (UI_SpecialItemUnBoundWindow)UIPackage.CreateObject("UI_Bag", "SpecialItemUnBoundWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_petList = (GList)GetChildAt(7);
            m_bagList = (GList)GetChildAt(8);
            m_count = (GTextField)GetChildAt(9);
            m_closeButton = (GButton)GetChildAt(10);
            m_sureBtn = (GButton)GetChildAt(11);
        }
    }
}
