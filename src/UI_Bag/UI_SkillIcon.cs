/*
 * Wraps a skill icon button with one controller, bound from index 1, and an icon loader, bound
 * from child 0. UI_SkillButton embeds this class.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_SkillIcon : GButton {
        public Controller m_addSkillCon;
        public GLoader m_skillIcon;
        public const string URL = "ui://5iorjarhhk5l6l";

        public static UI_SkillIcon CreateInstance() {
            return (UI_SkillIcon)UIPackage.CreateObject("UI_Bag", "SkillIcon");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_addSkillCon = GetControllerAt(1);
            m_skillIcon = (GLoader)GetChildAt(0);
        }
    }
}
