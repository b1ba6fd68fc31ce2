/*
 * Wraps a button whose child at index 1 is an embedded UI_SkillIcon and whose child at index 3 is
 * a name text. Creating it also creates that nested icon.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_SkillButton : GButton {
        public UI_SkillIcon m_iconButton;
        public GTextField m_name;
        public const string URL = "ui://5iorjarhhk5l6m";

        public static UI_SkillButton CreateInstance() {
            return (UI_SkillButton)UIPackage.CreateObject("UI_Bag", "SkillButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_iconButton = (UI_SkillIcon)GetChildAt(1);
            m_name = (GTextField)GetChildAt(3);
        }
    }
}
