/*
 * Extends GButton for a generated FairyGUI ranking row with one controller and six text fields,
 * bound by index after the base class has built the row. UI_theBraveCopyRankingView and
 * UI_GlodCupRankingView each embed one instance through a field of this type name.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_theBraveCopyRankingItem : GButton
    {
        public Controller m_rankingCon;
        public GTextField m_name;
        public GTextField m_tierNum;
        public GTextField m_timeNum;
        public GTextField m_number;
        public GTextField m_familyName;
        public GTextField m_rankText;
        public const string URL = "ui://6a4kv0rzfvpjf";

        public static UI_theBraveCopyRankingItem CreateInstance()
        {
            return (UI_theBraveCopyRankingItem)UIPackage.CreateObject("UI_Ranking", "theBraveCopyRankingItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankingCon = GetControllerAt(0);
            // Children 2 to 7 are all bound in a row, so the family name at 6 comes before the
            // rank text at 7.
            m_name = (GTextField)GetChildAt(2);
            m_tierNum = (GTextField)GetChildAt(3);
            m_timeNum = (GTextField)GetChildAt(4);
            m_number = (GTextField)GetChildAt(5);
            m_familyName = (GTextField)GetChildAt(6);
            m_rankText = (GTextField)GetChildAt(7);
        }
    }
}
