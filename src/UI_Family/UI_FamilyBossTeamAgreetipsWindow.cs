/*
 * Fills seven fields of a FairyGUI component by child index, including a progress bar and a group,
 * after the base class creates the tree. CreateInstance depends on the UI_Family package being
 * loaded.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossTeamAgreetipsWindow : GComponent
	{
		public FairyGUI.GButton m_btn_back;
		public FairyGUI.GTextField m_spendDescText;
		public FairyGUI.GList m_teamLIst;
		public FairyGUI.GProgressBar m_agreeBar;
		public FairyGUI.GButton m_agreeVote;
		public FairyGUI.GTextField m_time;
		public FairyGUI.GGroup m_timegroup;

		public const string URL = "ui://afk6ipzjl7mx9x";

		public static UI_FamilyBossTeamAgreetipsWindow CreateInstance()
		{
			return (UI_FamilyBossTeamAgreetipsWindow)UIPackage.CreateObject("UI_Family", "FamilyBossTeamAgreetipsWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_btn_back = (GButton)GetChildAt(1);
			m_spendDescText = (GTextField)GetChildAt(3);
			m_teamLIst = (GList)GetChildAt(5);
			m_agreeBar = (GProgressBar)GetChildAt(6);
			m_agreeVote = (GButton)GetChildAt(7);
			m_time = (GTextField)GetChildAt(9);
			// A GGroup is itself an entry in FairyGUI's child list, so it takes an index of its
			// own like any other element.
			m_timegroup = (GGroup)GetChildAt(10);
		}
	}
}
