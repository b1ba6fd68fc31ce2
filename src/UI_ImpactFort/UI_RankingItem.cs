/*
 * Wraps the RankingItem resource as a button and exposes a ranking controller, a name, a rank
 * label and two value labels. ImpactFortRankWindow also uses this class for m_myRank.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_ImpactFort
{
    public class UI_RankingItem : GButton
    {
        public Controller m_rankingCon;
        public GTextField m_name;
        public GTextField m_rankText;
        public GTextField m_value1;
        public GTextField m_value2;

        public const string URL = "ui://3lcwpvg2mqztz";

        public static UI_RankingItem CreateInstance()
        {
            return (UI_RankingItem)UIPackage.CreateObject("UI_ImpactFort", "RankingItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankingCon = GetControllerAt(0);
            // Children 3, 4, 6 and 7 are bound; child 5 is not exposed.
            m_name = (GTextField)GetChildAt(3);
            m_rankText = (GTextField)GetChildAt(4);
            m_value1 = (GTextField)GetChildAt(6);
            m_value2 = (GTextField)GetChildAt(7);
        }
    }
}
