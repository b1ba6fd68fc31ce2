/*
 * Resolves three buttons, two text fields and a list of a FairyGUI component by child index in
 * ConstructFromXML, once the base class has built the tree. CreateInstance is the entry point for
 * making a new one.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyEntryManorWindow : GComponent
	{
		public FairyGUI.GButton m_bindButton;
		public FairyGUI.GButton m_closeButton;
		public FairyGUI.GButton m_tipsButton;
		public FairyGUI.GTextField m_manorDec;
		public FairyGUI.GTextField m_pkType;
		public FairyGUI.GList m_manorList;

		public const string URL = "ui://afk6ipzjjbu739";

		public static UI_FamilyEntryManorWindow CreateInstance()
		{
			return (UI_FamilyEntryManorWindow)UIPackage.CreateObject("UI_Family", "FamilyEntryManorWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Lookups start at index 3, so children 0 to 2 and 4 stay unbound.
			m_bindButton = (GButton)GetChildAt(3);
			m_closeButton = (GButton)GetChildAt(5);
			m_tipsButton = (GButton)GetChildAt(6);
			m_manorDec = (GTextField)GetChildAt(7);
			m_pkType = (GTextField)GetChildAt(8);
			m_manorList = (GList)GetChildAt(9);
		}
	}
}
