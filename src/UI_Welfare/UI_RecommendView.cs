/*
 * View for a referral screen. It binds two controllers and fifteen children by index and exposes
 * them as fields. These cover the referral counts, the code text and its copy target, tip texts,
 * two award lists and the action buttons.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_RecommendView : GComponent
	{
		public Controller m_stateCtr;
		public Controller m_codeStr;
		public GGraph m_codeCopyClick;
		public GButton m_getRecommendCodeBtn;
		public GTextField m_recommendedNum;
		public GTextField m_recommendNumSucessd;
		public GTextField m_recommendedTips;
		public GTextField m_recommendCode;
		public GTextField m_littleTips;
		public GTextField m_copyTips;
		public GList m_recommendAwardCountList;
		public GList m_newPeopleAwardList;
		public GButton m_recommendAwardCountBtn;
		public GButton m_newPeopleRewardBtn;
		public GTextField m_awardTips;
		public GButton m_getAwardBtn;
		public GButton m_tipsButton;
		public const string URL = "ui://3in80djy8gur1j";

		public static UI_RecommendView CreateInstance()
		{
			return (UI_RecommendView)UIPackage.CreateObject("UI_Welfare","RecommendView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_stateCtr = GetControllerAt(0);
			// m_codeStr is a Controller, not a string, despite its name.
			m_codeStr = GetControllerAt(1);
			// The copy target is a GGraph shape rather than a GButton, so it has no button states
			// of its own.
			m_codeCopyClick = (GGraph)GetChildAt(1);
			m_getRecommendCodeBtn = (GButton)GetChildAt(2);
			m_recommendedNum = (GTextField)GetChildAt(3);
			m_recommendNumSucessd = (GTextField)GetChildAt(4);
			m_recommendedTips = (GTextField)GetChildAt(5);
			m_recommendCode = (GTextField)GetChildAt(6);
			m_littleTips = (GTextField)GetChildAt(7);
			m_copyTips = (GTextField)GetChildAt(8);
			// Index 9 is skipped, and index 0 also gets no field.
			m_recommendAwardCountList = (GList)GetChildAt(10);
			m_newPeopleAwardList = (GList)GetChildAt(11);
			m_recommendAwardCountBtn = (GButton)GetChildAt(12);
			m_newPeopleRewardBtn = (GButton)GetChildAt(13);
			m_awardTips = (GTextField)GetChildAt(14);
			m_getAwardBtn = (GButton)GetChildAt(15);
			// The last bound index is 16. Adding a child before any of these positions in the
			// package shifts every later index and breaks the casts.
			m_tipsButton = (GButton)GetChildAt(16);
		}
	}
}
