/*
 * A button row for one pet. After the base layout is built, it stores a controller, a name text,
 * an avatar button and the m_hp, m_atk, m_def, m_dex and m_lv texts by fixed child positions.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Stall
{
    public class UI_PetRanking : GButton
    {
        public Controller m_isState;
        public GTextField m_petName;
        public GButton m_PetAvatar;
        public GTextField m_hp;
        public GTextField m_atk;
        public GTextField m_def;
        public GTextField m_dex;
        public GTextField m_lv;
        public const string URL = "ui://954w4d4gjdl47";

        public static UI_PetRanking CreateInstance()
        {
            return (UI_PetRanking)UIPackage.CreateObject("UI_Stall", "PetRanking");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 1 is bound, not 0. The stat texts sit every third slot (5, 8, 11,
            // 14, then 16), so the unbound children between them must keep their count.
            m_isState = GetControllerAt(1);
            m_petName = (GTextField)GetChildAt(1);
            m_PetAvatar = (GButton)GetChildAt(2);
            m_hp = (GTextField)GetChildAt(5);
            m_atk = (GTextField)GetChildAt(8);
            m_def = (GTextField)GetChildAt(11);
            m_dex = (GTextField)GetChildAt(14);
            m_lv = (GTextField)GetChildAt(16);
        }
    }
}
