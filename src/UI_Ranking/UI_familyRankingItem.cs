/*
 * Extends GButton for one row of a generated FairyGUI ranking list, caching a ranking controller
 * and five text fields after the base class has built the row.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_familyRankingItem : GButton
    {
        public Controller m_rankingCon;
        public GTextField m_familyName;
        public GTextField m_oneVS;
        public GTextField m_rankText;
        public GTextField m_twoVS;
        public GTextField m_allVS;
        public const string URL = "ui://6a4kv0rzy9jt120";

        public static UI_familyRankingItem CreateInstance()
        {
            return (UI_familyRankingItem)UIPackage.CreateObject("UI_Ranking", "familyRankingItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankingCon = GetControllerAt(0);
            m_familyName = (GTextField)GetChildAt(2);
            m_oneVS = (GTextField)GetChildAt(3);
            // Child 4, the rank text, lies between m_oneVS and m_twoVS, and child 5 is skipped, so
            // the indices are not contiguous.
            m_rankText = (GTextField)GetChildAt(4);
            m_twoVS = (GTextField)GetChildAt(6);
            m_allVS = (GTextField)GetChildAt(7);
        }
    }
}
