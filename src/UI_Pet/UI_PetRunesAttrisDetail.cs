/*
 * Rune attribute detail panel. It binds a consume list, an insert button, an into list, and close
 * and help buttons from children 3, 4, 5, 8 and 9. The fields are set only after the base class
 * has built every child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_PetRunesAttrisDetail : GComponent
	{
		public GList m_list_consumes;
		public GButton m_btn_insert;
		public GList m_list_into;
		public GButton m_closeButton;
		public GButton m_btn_help;
		public const string URL = "ui://cgim7o6cfwrabhf";

		public static UI_PetRunesAttrisDetail CreateInstance()
		{
			return (UI_PetRunesAttrisDetail)UIPackage.CreateObject("UI_Pet", "PetRunesAttrisDetail");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 2, 6 and 7 stay unbound. The bound indices must follow the layout's
			// child order.
			m_list_consumes = (GList)GetChildAt(3);
			m_btn_insert = (GButton)GetChildAt(4);
			m_list_into = (GList)GetChildAt(5);
			m_closeButton = (GButton)GetChildAt(8);
			m_btn_help = (GButton)GetChildAt(9);
		}
	}
}
