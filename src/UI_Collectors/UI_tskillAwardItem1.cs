/*
 * Same fields as UI_tskillAwardItem, but read from indices 1, 3, 4 and 5, so child 2 sits
 * unexposed between the title and the item list.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_tskillAwardItem1 : GComponent
	{
		public Controller m_stateCon;
		public GTextField m_dayTitle;
		public GList m_itemList;
		public GTextField m_grandtotalText;
		public GRichTextField m_goButton;
		public const string URL = "ui://lwk47w1dm5tn1a";

		public static UI_tskillAwardItem1 CreateInstance()
		{
			return (UI_tskillAwardItem1)UIPackage.CreateObject("UI_Collectors", "tskillAwardItem1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_stateCon = GetControllerAt(0);
			m_dayTitle = (GTextField)GetChildAt(1);
			m_itemList = (GList)GetChildAt(3);
			m_grandtotalText = (GTextField)GetChildAt(4);
			// m_goButton is typed as a rich text field, matching the child at index 5.
			m_goButton = (GRichTextField)GetChildAt(5);
		}
	}
}
