/*
 * Binds a tips window with a view controller, a mask, a close button and two parallel sets of item
 * button, name field and use button, plus a button list. The suffixed fields are the second set.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_UseItemTipsWindow : GComponent {
        public Controller m_viewCtrl;
        public GGraph m_mask;
        public GButton m_closeBtn;
        public GTextField m_name;
        public GButton m_useBtn;
        public GButton m_item;
        public GButton m_item1;
        public GTextField m_name1;
        public GButton m_useBtn1;
        public GList m_btnList;
        public const string URL = "ui://5iorjarhx9835s";

        public static UI_UseItemTipsWindow CreateInstance() {
            return (UI_UseItemTipsWindow)UIPackage.CreateObject("UI_Bag", "UseItemTipsWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_viewCtrl = GetControllerAt(0);
            m_mask = (GGraph)GetChildAt(0);
            m_closeBtn = (GButton)GetChildAt(3);
            m_name = (GTextField)GetChildAt(5);
            m_useBtn = (GButton)GetChildAt(6);
            m_item = (GButton)GetChildAt(7);
            // Children 8 to 10 are unbound between the two sets. The second set starts at 11 and
            // stays in item, name, use order.
            m_item1 = (GButton)GetChildAt(11);
            m_name1 = (GTextField)GetChildAt(12);
            m_useBtn1 = (GButton)GetChildAt(13);
            m_btnList = (GList)GetChildAt(14);
        }
    }
}
