/*
 * Wraps a button-based player entry with a role controller, name and HP text fields, and a head
 * component. The controller is taken from index 1, and the children from 1, 4 and 6.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_PlayerItem : GButton {
        public Controller m_roleCtrl;
        public GTextField m_name;
        public GTextField m_hp;
        public GComponent m_head;
        public const string URL = "ui://5iorjarhgoua69";

        public static UI_PlayerItem CreateInstance() {
            return (UI_PlayerItem)UIPackage.CreateObject("UI_Bag", "PlayerItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_roleCtrl = GetControllerAt(1);
            m_name = (GTextField)GetChildAt(1);
            m_hp = (GTextField)GetChildAt(4);
            m_head = (GComponent)GetChildAt(6);
        }
    }
}
