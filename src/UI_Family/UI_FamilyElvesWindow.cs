/*
 * Binds two buttons, two text fields and a list of a FairyGUI component by child index, after
 * base.ConstructFromXML has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyElvesWindow : GComponent
	{
		public FairyGUI.GButton m_closeButton;
		public FairyGUI.GButton m_openButton;
		public FairyGUI.GTextField m_elvestitle;
		public FairyGUI.GList m_elvesList;
		public FairyGUI.GTextField m_elvesName;

		public const string URL = "ui://afk6ipzjohiq2o";

		public static UI_FamilyElvesWindow CreateInstance()
		{
			return (UI_FamilyElvesWindow)UIPackage.CreateObject("UI_Family", "FamilyElvesWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 3, 6 and 9 have no field.
			m_closeButton = (GButton)GetChildAt(4);
			m_openButton = (GButton)GetChildAt(5);
			m_elvestitle = (GTextField)GetChildAt(7);
			m_elvesList = (GList)GetChildAt(8);
			m_elvesName = (GTextField)GetChildAt(10);
		}
	}
}
