/*
 * Binds a paged item view with a page controller, three sort buttons and three lists for the
 * storehouse, the pages and the bag. Callers fill the lists and handle the buttons after creation.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_ItemPageWorldView : GComponent {
        public Controller m_pageCtrl;
        public GButton m_sortStoreHouseBtn;
        public GButton m_sortItemBtn;
        public GButton m_oneKeysortItemBtn;
        public GList m_storeHouseList;
        public GList m_pageList;
        public GList m_bagList;
        public const string URL = "ui://5iorjarhci9zb3m";

        public static UI_ItemPageWorldView CreateInstance() {
            return (UI_ItemPageWorldView)UIPackage.CreateObject("UI_Bag", "ItemPageWorldView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            // Only controller 0 is bound. Children 0 and 1 are left unbound, so the sort buttons
            // start at index 2.
            m_pageCtrl = GetControllerAt(0);
            m_sortStoreHouseBtn = (GButton)GetChildAt(2);
            m_sortItemBtn = (GButton)GetChildAt(3);
            m_oneKeysortItemBtn = (GButton)GetChildAt(4);
            m_storeHouseList = (GList)GetChildAt(5);
            m_pageList = (GList)GetChildAt(6);
            m_bagList = (GList)GetChildAt(7);
        }
    }
}
