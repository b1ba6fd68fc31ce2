/*
 * Gives typed access to a FairyGUI component with one controller, a back button, two lists and two
 * text fields. Each is looked up by child index in ConstructFromXML, after the base class has
 * created it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossRankRewardWindow : GComponent
	{
		public FairyGUI.Controller m_tabCtr;
		public FairyGUI.GButton m_btn_back;
		public FairyGUI.GList m_selfRankList;
		public FairyGUI.GList m_familyRankList;
		public FairyGUI.GTextField m_tipsText1;
		public FairyGUI.GTextField m_tipsText2;

		public const string URL = "ui://afk6ipzjv8dl47";

		public static UI_FamilyBossRankRewardWindow CreateInstance()
		{
			return (UI_FamilyBossRankRewardWindow)UIPackage.CreateObject("UI_Family", "FamilyBossRankRewardWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tabCtr = GetControllerAt(0);
			m_btn_back = (GButton)GetChildAt(1);
			// The two lists sit at adjacent indices 8 and 9; inserting a child before them shifts
			// every later index.
			m_selfRankList = (GList)GetChildAt(8);
			m_familyRankList = (GList)GetChildAt(9);
			m_tipsText1 = (GTextField)GetChildAt(11);
			m_tipsText2 = (GTextField)GetChildAt(15);
		}
	}
}
