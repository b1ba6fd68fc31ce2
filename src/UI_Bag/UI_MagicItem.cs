/*
 * Wraps a button-based entry that shows a name, an MP text and a skill icon label. These are bound
 * from children 1, 3 and 5, and the even indices are left unbound.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_MagicItem : GButton {
        public GTextField m_name;
        public GTextField m_mp;
        public GLabel m_skillIcon;
        public const string URL = "ui://5iorjarhjss710";

        public static UI_MagicItem CreateInstance() {
            return (UI_MagicItem)UIPackage.CreateObject("UI_Bag", "MagicItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_name = (GTextField)GetChildAt(1);
            m_mp = (GTextField)GetChildAt(3);
            m_skillIcon = (GLabel)GetChildAt(5);
        }
    }
}
