/*
 * Binds the background button, the two lists and the use button of the UI_Pet
 * PetAbsorbSelectWindow component once the base class has built it from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetAbsorbSelectWindow : GComponent
	{
		public GButton m_bg;
		public GList m_petList;
		public GButton m_useButton;
		public GList m_itemList;

		public const string URL = "ui://cgim7o6cmp3tbgk";

		public static UI_PetAbsorbSelectWindow CreateInstance()
		{
			return (UI_PetAbsorbSelectWindow)UIPackage.CreateObject("UI_Pet", "PetAbsorbSelectWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0, 2 and 4 have no field; only indices 1, 3, 5 and 6 are cast.
			m_bg = (GButton)GetChildAt(1);
			m_petList = (GList)GetChildAt(3);
			m_useButton = (GButton)GetChildAt(5);
			m_itemList = (GList)GetChildAt(6);
		}
	}
}
