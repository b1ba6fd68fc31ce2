/*
 * Exposes controller 0, the pet list at child 4 and the close button at child 5 of the
 * UI_PetExchange PetSelectWindow component; children 0 to 3 stay unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_PetExchange
{
	public class UI_PetSelectWindow : GComponent
	{
		public Controller m_num;
		public GList m_petList;
		public GButton m_closeButton;

		public const string URL = "ui://3r5um2osmqzta";

		public static UI_PetSelectWindow CreateInstance()
		{
			return (UI_PetSelectWindow)UIPackage.CreateObject("UI_PetExchange", "PetSelectWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_num = GetControllerAt(0);
			m_petList = (GList)GetChildAt(4);
			m_closeButton = (GButton)GetChildAt(5);
		}
	}
}
