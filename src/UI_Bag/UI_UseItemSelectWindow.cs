/*
 * Binds a selection window with a bound-bag list, a current-item button, an item name field, an
 * embedded UI_DesItem description and a close button.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_UseItemSelectWindow : GComponent {
        public GList m_bindBagList;
        public GButton m_curItem;
        public GTextField m_itemName;
        public UI_DesItem m_itemDes;
        public GButton m_closeButton;
        public const string URL = "ui://5iorjarhxb4l72";

        public static UI_UseItemSelectWindow CreateInstance() {
            return (UI_UseItemSelectWindow)UIPackage.CreateObject("UI_Bag", "UseItemSelectWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_bindBagList = (GList)GetChildAt(3);
            m_curItem = (GButton)GetChildAt(5);
            m_itemName = (GTextField)GetChildAt(6);
            m_itemDes = (UI_DesItem)GetChildAt(7);
            // Children 8 and 9 are skipped, so the close button is read at index 10.
            m_closeButton = (GButton)GetChildAt(10);
        }
    }
}
