/*
 * Exposes the back button, list and two text fields of a FairyGUI component, taken by child index
 * in ConstructFromXML after the base class builds the tree; no controller is read.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyBossServerDamRankWindow : GComponent
	{
		public FairyGUI.GButton m_btn_back;
		public FairyGUI.GList m_rankList;
		public FairyGUI.GTextField m_tipsText;
		public FairyGUI.GTextField m_myFamilyInfoText;

		public const string URL = "ui://afk6ipzjv8dl4b";

		public static UI_FamilyBossServerDamRankWindow CreateInstance()
		{
			return (UI_FamilyBossServerDamRankWindow)UIPackage.CreateObject("UI_Family", "FamilyBossServerDamRankWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_btn_back = (GButton)GetChildAt(1);
			// Indices 2 to 14 are children with no field.
			m_rankList = (GList)GetChildAt(15);
			m_tipsText = (GTextField)GetChildAt(18);
			m_myFamilyInfoText = (GTextField)GetChildAt(19);
		}
	}
}
