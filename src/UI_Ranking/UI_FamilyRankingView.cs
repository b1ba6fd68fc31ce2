/*
 * Ranking view wrapper that binds three controllers and two lists, m_manorList and
 * m_familyRankingList, for the caller to fill and switch.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Ranking
{
    public class UI_FamilyRankingView : GComponent
    {
        public Controller m_isCross;
        public Controller m_isNull;
        public Controller m_pvpType;
        public GList m_manorList;
        public GList m_familyRankingList;
        public const string URL = "ui://6a4kv0rzi4z511x";

        public static UI_FamilyRankingView CreateInstance()
        {
            return (UI_FamilyRankingView)UIPackage.CreateObject("UI_Ranking", "FamilyRankingView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isCross = GetControllerAt(0);
            m_isNull = GetControllerAt(1);
            m_pvpType = GetControllerAt(2);
            // Children 1 to 6 are left unbound. The indices follow the layout's child order, so
            // reordering children there changes which object each cast receives.
            m_manorList = (GList)GetChildAt(0);
            m_familyRankingList = (GList)GetChildAt(7);
        }
    }
}
