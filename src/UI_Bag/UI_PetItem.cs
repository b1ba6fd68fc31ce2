/*
 * Wraps a button-based pet entry with two controllers, name and HP text fields, and an avatar
 * button. Callers drive its appearance through the bound controllers.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_PetItem : GButton {
        public Controller m_showTypeCon;
        public Controller m_isState;
        public GTextField m_petName;
        public GTextField m_hp;
        public GButton m_PetAvatar;
        public const string URL = "ui://5iorjarhds1q63";

        public static UI_PetItem CreateInstance() {
            return (UI_PetItem)UIPackage.CreateObject("UI_Bag", "PetItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            // Controller 0 is not bound here. The two bound controllers come from indices 1 and 2,
            // so their order in the layout matters.
            m_showTypeCon = GetControllerAt(1);
            m_isState = GetControllerAt(2);
            m_petName = (GTextField)GetChildAt(1);
            m_hp = (GTextField)GetChildAt(4);
            m_PetAvatar = (GButton)GetChildAt(5);
        }
    }
}
