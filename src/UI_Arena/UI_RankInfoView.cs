/*
 * Wraps the rank info panel that UI_ArenaRankingWindow holds as m_infoView. It stores three
 * controllers and eleven children, three of which are nested typed components: UI_ReportText,
 * UI_RankLevelSign and UI_TimeInfo. All are bound in ConstructFromXML after the base has built the
 * tree.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_RankInfoView : GComponent
	{
		public Controller m_rankTypeCtrl;
		public Controller m_level;
		public Controller m_starting;
		public UI_ReportText m_report;
		public UI_RankLevelSign m_rankSign;
		public GButton m_toggle;
		public GButton m_goRankBtn;
		public GButton m_openBagBtn;
		public GButton m_openTeamBtn;
		public GButton m_openPetBtn;
		public GTextField m_rankTitleText;
		public GLoader m_rankText;
		public GTextField m_challngeNum;
		public UI_TimeInfo m_openTime;
		public const string URL = "ui://yov1d7jhh2xz16";

		public static UI_RankInfoView CreateInstance()
		{
			return (UI_RankInfoView)UIPackage.CreateObject("UI_Arena","RankInfoView");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Controllers are indexed 0 to 2 in their own sequence, independent of child indices.
			m_rankTypeCtrl = GetControllerAt(0);
			m_level = GetControllerAt(1);
			m_starting = GetControllerAt(2);
			m_report = (UI_ReportText)GetChildAt(1);
			m_rankSign = (UI_RankLevelSign)GetChildAt(2);
			m_toggle = (GButton)GetChildAt(4);
			m_goRankBtn = (GButton)GetChildAt(7);
			m_openBagBtn = (GButton)GetChildAt(8);
			m_openTeamBtn = (GButton)GetChildAt(9);
			m_openPetBtn = (GButton)GetChildAt(10);
			m_rankTitleText = (GTextField)GetChildAt(11);
			// Despite its name, m_rankText is a GLoader, so it displays loaded content rather than
			// a text string.
			m_rankText = (GLoader)GetChildAt(12);
			m_challngeNum = (GTextField)GetChildAt(14);
			m_openTime = (UI_TimeInfo)GetChildAt(16);
		}
	}
}
