/*
 * Ranking and achievement window that binds two controllers and its main children, including a
 * nested UI_RankingView and UI_CopyAwardView. Callers can switch its states and reach each
 * sub-view from this one object.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Ranking
{
    public class UI_RankingAchievementWindow : GComponent
    {
        public Controller m_RankingAchievement;
        public Controller m_isShowCopyAward;
        public GButton m_bg;
        public UI_RankingView m_RankingView;
        public GComponent m_02Achievement;
        public GList m_tagButtonList;
        public UI_CopyAwardView m_copyAwardView;
        public const string URL = "ui://6a4kv0rzfvpjy";

        public static UI_RankingAchievementWindow CreateInstance()
        {
            return (UI_RankingAchievementWindow)UIPackage.CreateObject("UI_Ranking", "RankingAchievementWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_RankingAchievement = GetControllerAt(0);
            m_isShowCopyAward = GetControllerAt(1);
            m_bg = (GButton)GetChildAt(0);
            // This cast and the one at index 5 succeed only if UI_RankingBinder.BindAll registered
            // UI_RankingView and UI_CopyAwardView before the window was created. Otherwise those
            // children are built as plain components.
            m_RankingView = (UI_RankingView)GetChildAt(2);
            m_02Achievement = (GComponent)GetChildAt(3);
            m_tagButtonList = (GList)GetChildAt(4);
            m_copyAwardView = (UI_CopyAwardView)GetChildAt(5);
        }
    }
}
