/*
 * Binds a view holding three lists, for pets, players and magic, plus a text field for a selected
 * skill's description. Children 0 to 2 are left unbound.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_PetView : GComponent {
        public GList m_petList;
        public GList m_playerList;
        public GList m_magicList;
        public GTextField m_selectSkillDes;
        public const string URL = "ui://5iorjarhjss711";

        public static UI_PetView CreateInstance() {
            return (UI_PetView)UIPackage.CreateObject("UI_Bag", "PetView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            m_petList = (GList)GetChildAt(3);
            m_playerList = (GList)GetChildAt(4);
            m_magicList = (GList)GetChildAt(5);
            m_selectSkillDes = (GTextField)GetChildAt(6);
        }
    }
}
