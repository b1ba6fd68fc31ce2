/*
 * Binds the top-level generated FairyGUI window, which nests the six panel bindings of this
 * namespace next to its own buttons and lists. The casts succeed only when those nested children
 * were created as their binding classes. Their own ConstructFromXML has then already filled their
 * fields during the base call. Two controllers of the window itself are cached as well.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupWindow : GComponent
    {
        public Controller m_tagCon;
        public Controller m_pvpType;
        public GButton m_Bg;
        public GButton m_tipsButton;
        public GList m_tagList;
        public UI_GlodCupApplyView m_GlodCupApplyView;
        public UI_GlodCupRankingView m_GlodCupRankingView;
        public UI_GlodCupAwardShowView m_AwardShowView;
        public UI_GlodCupGameHistoryChampionView m_GlodCupGameHistoryChampionView;
        public GList m_pvpTypeList;
        public UI_GlodCupVoteView m_GlodCupVoteView;
        public UI_GlodCupForecastView m_GlodCupForecastView;
        public const string URL = "ui://qfwrcxi9c7ts3q";

        public static UI_GlodCupWindow CreateInstance()
        {
            return (UI_GlodCupWindow)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Both controllers belong to the window itself. The nested panels keep separate
            // controllers, including their own m_pvpType, and nothing here links them.
            m_tagCon = GetControllerAt(0);
            m_pvpType = GetControllerAt(1);
            m_Bg = (GButton)GetChildAt(0);
            m_tipsButton = (GButton)GetChildAt(1);
            m_tagList = (GList)GetChildAt(2);
            // Children 3 to 6, 11 and 12 are nested panels. A layout change that swaps any of them
            // makes the matching cast throw during construction.
            m_GlodCupApplyView = (UI_GlodCupApplyView)GetChildAt(3);
            m_GlodCupRankingView = (UI_GlodCupRankingView)GetChildAt(4);
            m_AwardShowView = (UI_GlodCupAwardShowView)GetChildAt(5);
            m_GlodCupGameHistoryChampionView = (UI_GlodCupGameHistoryChampionView)GetChildAt(6);
            m_pvpTypeList = (GList)GetChildAt(7);
            // Children 8 to 10 are unbound, so the last two panels sit at 11 and 12.
            m_GlodCupVoteView = (UI_GlodCupVoteView)GetChildAt(11);
            m_GlodCupForecastView = (UI_GlodCupForecastView)GetChildAt(12);
        }
    }
}
