/*
 * Extends GButton with typed access to one controller and a name text of a generated FairyGUI
 * component.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_RankingPlayerName : GButton
    {
        public Controller m_isRank;
        public GTextField m_name;
        public const string URL = "ui://6a4kv0rzsf4b10h";

        public static UI_RankingPlayerName CreateInstance()
        {
            return (UI_RankingPlayerName)UIPackage.CreateObject("UI_Ranking", "RankingPlayerName");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 is left unbound; only the second controller is cached.
            m_isRank = GetControllerAt(1);
            m_name = (GTextField)GetChildAt(1);
        }
    }
}
