/*
 * Binds three buttons and a list of a FairyGUI component by child index, after the base class has
 * created its children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Family
{
	public class UI_FamilyGuardAttriSumUpWindow : GComponent
	{
		public FairyGUI.GButton m_bg;
		public FairyGUI.GButton m_button1;
		public FairyGUI.GButton m_button2;
		public FairyGUI.GList m_attriItemList;

		public const string URL = "ui://afk6ipzjnxo9ez";

		public static UI_FamilyGuardAttriSumUpWindow CreateInstance()
		{
			return (UI_FamilyGuardAttriSumUpWindow)UIPackage.CreateObject("UI_Family", "FamilyGuardAttriSumUpWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 and 4 have no field; this field, typed GButton, requires a button at
			// index 1.
			m_bg = (GButton)GetChildAt(1);
			m_button1 = (GButton)GetChildAt(2);
			m_button2 = (GButton)GetChildAt(3);
			m_attriItemList = (GList)GetChildAt(5);
		}
	}
}
