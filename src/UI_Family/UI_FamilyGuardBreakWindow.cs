/*
 * Gives typed handles to the buttons, list, text fields and progress bar of a FairyGUI component.
 * They are assigned by child index in ConstructFromXML after the base class builds the tree.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyGuardBreakWindow : GComponent
	{
		public FairyGUI.GButton m_bg;
		public FairyGUI.GTextField m_upLevelText;
		public FairyGUI.GButton m_partItem;
		public FairyGUI.GButton m_breakButton;
		public FairyGUI.GList m_attriList;
		public FairyGUI.GTextField m_tipsText;
		public FairyGUI.GProgressBar m_ceilingNumPro;

		public const string URL = "ui://afk6ipzjnxo9cc";

		public static UI_FamilyGuardBreakWindow CreateInstance()
		{
			return (UI_FamilyGuardBreakWindow)UIPackage.CreateObject("UI_Family", "FamilyGuardBreakWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChildAt(1);
			m_upLevelText = (GTextField)GetChildAt(3);
			// Children 0, 2, 4, 5, 7, 10 and 12 are unbound, and moving any element shifts the
			// indices after it.
			m_partItem = (GButton)GetChildAt(6);
			m_breakButton = (GButton)GetChildAt(8);
			m_attriList = (GList)GetChildAt(9);
			m_tipsText = (GTextField)GetChildAt(11);
			m_ceilingNumPro = (GProgressBar)GetChildAt(13);
		}
	}
}
