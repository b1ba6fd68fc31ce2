/*
 * Award row that binds a state controller, a reward list, day and running-total texts, a
 * UI_functionButton and a rich-text not-open notice by child index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_awardItem1 : GComponent
	{
		public Controller m_stateCon;
		public GList m_awardList;
		public GTextField m_dayTitle;
		public GTextField m_grandtotalText;
		public UI_functionButton m_goButton;
		public GRichTextField m_notOpenText;
		public const string URL = "ui://lwk47w1dxotfi";

		public static UI_awardItem1 CreateInstance()
		{
			return (UI_awardItem1)UIPackage.CreateObject("UI_Collectors", "awardItem1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_stateCon = GetControllerAt(0);
			m_awardList = (GList)GetChildAt(1);
			m_dayTitle = (GTextField)GetChildAt(2);
			m_grandtotalText = (GTextField)GetChildAt(3);
			// This cast needs UI_functionButton registered by the collectors binder before the row
			// is created.
			m_goButton = (UI_functionButton)GetChildAt(5);
			m_notOpenText = (GRichTextField)GetChildAt(7);
		}
	}
}
