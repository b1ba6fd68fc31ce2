/*
 * Main quarterly events window. It binds two controllers, the scorecard, the integral ranking list
 * with a separate ranking row, the rule title and text, five sub-views, the tab list and two
 * buttons. The sub-views are typed classes registered by the binder, so their own fields are bound
 * by the time this method returns. Callers can reach straight into them, for example
 * m_QuarterlyGameAwardView.m_gameAwardList, without any further lookup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameEventsWindow : GComponent
    {
        public Controller m_tagCon;
        public Controller m_isSchedule;
        public UI_MyScorecard m_MyScorecard;
        public GList m_integralRankList;
        public UI_integralRankingItem m_integralMyRank;
        public GTextField m_ruleName;
        public GLabel m_competitionRuleText;
        public UI_QuarterlyGameMyRecordView m_QuarterlyGameMyRecordView;
        public UI_QuarterlyGameScheduleView m_QuarterlyGameScheduleView;
        public UI_QuarterlyGameAwardView m_QuarterlyGameAwardView;
        public UI_SchedulePandectView m_SchedulePandectView;
        public UI_QuarterlyGameHistoryChampionView m_QuarterlyGameHistoryChampionView;
        public GList m_tagList;
        public GButton m_closeBtn;
        public GButton m_enterGameButton;
        public const string URL = "ui://qfwrcxi9lfwf2b";

        public static UI_QuarterlyGameEventsWindow CreateInstance()
        {
            return (UI_QuarterlyGameEventsWindow)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameEventsWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_tagCon = GetControllerAt(0);
            m_isSchedule = GetControllerAt(1);
            // Children 0 to 2 and 4 to 16 have no field. The bound indices from 17 to 28 run
            // without gaps, so inserting a child anywhere before index 28 shifts every later
            // binding by one and can break its cast.
            m_MyScorecard = (UI_MyScorecard)GetChildAt(3);
            m_integralRankList = (GList)GetChildAt(17);
            m_integralMyRank = (UI_integralRankingItem)GetChildAt(18);
            m_ruleName = (GTextField)GetChildAt(19);
            // m_competitionRuleText is a GLabel, so its text goes through the label's title.
            m_competitionRuleText = (GLabel)GetChildAt(20);
            m_QuarterlyGameMyRecordView = (UI_QuarterlyGameMyRecordView)GetChildAt(21);
            m_QuarterlyGameScheduleView = (UI_QuarterlyGameScheduleView)GetChildAt(22);
            m_QuarterlyGameAwardView = (UI_QuarterlyGameAwardView)GetChildAt(23);
            m_SchedulePandectView = (UI_SchedulePandectView)GetChildAt(24);
            m_QuarterlyGameHistoryChampionView = (UI_QuarterlyGameHistoryChampionView)GetChildAt(25);
            m_tagList = (GList)GetChildAt(26);
            m_closeBtn = (GButton)GetChildAt(27);
            m_enterGameButton = (GButton)GetChildAt(28);
        }
    }
}
