/*
 * Award row that binds a state controller, a day title, an item list and a total text from
 * consecutive child indices 1 to 4 after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_tskillAwardItem : GComponent
	{
		public Controller m_stateCon;
		public GTextField m_dayTitle;
		public GList m_itemList;
		public GTextField m_grandtotalText;
		public GRichTextField m_goButton;
		public const string URL = "ui://lwk47w1dm5tn19";

		public static UI_tskillAwardItem CreateInstance()
		{
			return (UI_tskillAwardItem)UIPackage.CreateObject("UI_Collectors", "tskillAwardItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_stateCon = GetControllerAt(0);
			m_dayTitle = (GTextField)GetChildAt(1);
			m_itemList = (GList)GetChildAt(2);
			m_grandtotalText = (GTextField)GetChildAt(3);
			// Although it is named like a button, m_goButton is a rich text field, and the cast at
			// index 4 expects that type.
			m_goButton = (GRichTextField)GetChildAt(4);
		}
	}
}
