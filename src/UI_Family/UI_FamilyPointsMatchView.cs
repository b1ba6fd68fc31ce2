/*
 * Binds the UI_Family package's FamilyPointsMatchView component: two controllers, a GGraph drag
 * area, a title button, count and score texts, two lists each followed by a GGroup, and three
 * buttons. UI_FamilyPointsMatchWindow holds one of these as its first child.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyPointsMatchView : GComponent
	{
		public Controller m_isRankeOrNumCon;
		public Controller m_isShowWindow;
		public GGraph m_dragTouch;
		public GButton m_titleName;
		public GTextField m_surplusPlayerNum;
		public GTextField m_nowIntegral;
		public GList m_IntegrateList;
		public GGroup m_01;
		public GList m_playerList;
		public GGroup m_02;
		public GButton m_cutButton;
		public GButton m_Conversion_Button;
		public UI_pointsMatchTipsButton m_tipsButton;
		public const string URL = "ui://afk6ipzjfwr62z";

		public static UI_FamilyPointsMatchView CreateInstance()
		{
			return (UI_FamilyPointsMatchView)UIPackage.CreateObject("UI_Family", "FamilyPointsMatchView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isRankeOrNumCon = GetControllerAt(0);
			m_isShowWindow = GetControllerAt(1);
			// Child 0 is left unbound, so the GGraph is the first bound child.
			m_dragTouch = (GGraph)GetChildAt(1);
			m_titleName = (GButton)GetChildAt(2);
			m_surplusPlayerNum = (GTextField)GetChildAt(8);
			m_nowIntegral = (GTextField)GetChildAt(10);
			m_IntegrateList = (GList)GetChildAt(12);
			// Each group field sits right after its list: indices 12 then 13, and 15 then 16.
			// Groups count as children, so they take their own indices.
			m_01 = (GGroup)GetChildAt(13);
			m_playerList = (GList)GetChildAt(15);
			m_02 = (GGroup)GetChildAt(16);
			m_cutButton = (GButton)GetChildAt(17);
			m_Conversion_Button = (GButton)GetChildAt(18);
			// Index 19 is skipped, and the tips button at 20 is cast to the custom
			// UI_pointsMatchTipsButton type.
			m_tipsButton = (UI_pointsMatchTipsButton)GetChildAt(20);
		}
	}
}
