/*
 * Activity entry button that binds two controllers, plus a red-point image and a time text by
 * child index, after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_activityCollectorsButton : GButton
	{
		public Controller m_buttonTypeCon;
		public Controller m_timeTypeCon;
		public GImage m_redPoint;
		public GTextField m_timeText;
		public const string URL = "ui://lwk47w1dmuig12";

		public static UI_activityCollectorsButton CreateInstance()
		{
			return (UI_activityCollectorsButton)UIPackage.CreateObject("UI_Collectors", "activityCollectorsButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not exposed; the button-type and time-type controllers sit at
			// indices 1 and 2.
			m_buttonTypeCon = GetControllerAt(1);
			m_timeTypeCon = GetControllerAt(2);
			m_redPoint = (GImage)GetChildAt(2);
			m_timeText = (GTextField)GetChildAt(4);
		}
	}
}
