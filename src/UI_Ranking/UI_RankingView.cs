/*
 * Binds the generated FairyGUI ranking container, which holds a type list, a tips button and four
 * nested ranking panels as children 1, 2, 3 and 5. The nested fields are cast to their binding
 * classes, so those children must exist as those types once the base class has built the tree.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_RankingView : GComponent
    {
        public Controller m_Ranking;
        public GList m_rankingType;
        public UI_theBraveCopyRankingView m_theBraveCopyRankingView;
        public UI_petCollectAndHmsRankingView m_petCollectRankingView;
        public UI_petRankingView m_petRankingView;
        public GButton m_tipsBtn;
        public UI_FamilyRankingView m_familyRankingView;
        public const string URL = "ui://6a4kv0rzfvpje";

        public static UI_RankingView CreateInstance()
        {
            return (UI_RankingView)UIPackage.CreateObject("UI_Ranking", "RankingView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Unlike most bindings here, child 0 is bound, so every index from 0 to 5 maps to a
            // field.
            m_Ranking = GetControllerAt(0);
            m_rankingType = (GList)GetChildAt(0);
            m_theBraveCopyRankingView = (UI_theBraveCopyRankingView)GetChildAt(1);
            m_petCollectRankingView = (UI_petCollectAndHmsRankingView)GetChildAt(2);
            m_petRankingView = (UI_petRankingView)GetChildAt(3);
            // m_tipsBtn sits between the nested panels at index 4, so adding a panel before it
            // shifts this index.
            m_tipsBtn = (GButton)GetChildAt(4);
            m_familyRankingView = (UI_FamilyRankingView)GetChildAt(5);
        }
    }
}
