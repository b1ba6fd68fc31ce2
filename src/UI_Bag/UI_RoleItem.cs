/*
 * Wraps a button-based role entry like the player entry, with an extra MP field. Because of that
 * field the HP text and head sit at indices 6 and 9 instead of 4 and 6.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_RoleItem : GButton {
        public Controller m_roleCtrl;
        public GTextField m_name;
        public GTextField m_mp;
        public GTextField m_hp;
        public GComponent m_head;
        public const string URL = "ui://5iorjarhnjzol";

        public static UI_RoleItem CreateInstance() {
            return (UI_RoleItem)UIPackage.CreateObject("UI_Bag", "RoleItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_roleCtrl = GetControllerAt(1);
            m_name = (GTextField)GetChildAt(1);
            m_mp = (GTextField)GetChildAt(3);
            m_hp = (GTextField)GetChildAt(6);
            m_head = (GComponent)GetChildAt(9);
        }
    }
}
