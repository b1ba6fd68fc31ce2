/*
 * Binds a target-selection window showing the current item, its name and a UI_DesItem description,
 * plus pet and player lists for choosing a target and a close button.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_UseItemTargetSelectWindow : GComponent {
        public GButton m_curItem;
        public GTextField m_itemName;
        public UI_DesItem m_itemDes;
        public GList m_petList;
        public GList m_playerList;
        public GButton m_closeButton;
        public const string URL = "ui://5iorjarhgoua68";

        public static UI_UseItemTargetSelectWindow CreateInstance() {
            return (UI_UseItemTargetSelectWindow)UIPackage.CreateObject("UI_Bag", "UseItemTargetSelectWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_curItem = (GButton)GetChildAt(3);
            m_itemName = (GTextField)GetChildAt(4);
            m_itemDes = (UI_DesItem)GetChildAt(5);
            // Children 6 and 7 are unbound, so the two target lists start at index 8, and the
            // close button skips index 10.
            m_petList = (GList)GetChildAt(8);
            m_playerList = (GList)GetChildAt(9);
            m_closeButton = (GButton)GetChildAt(11);
        }
    }
}
