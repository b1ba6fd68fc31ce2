/*
 * Wraps a detail window, and its ConstructFromXML maps a state controller, a click graph, a buff
 * list, a resource icon and count, and a buy button to fields.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefBuffDetailWindow : GComponent
	{
		public Controller m_stateCtr;
		public GGraph m_closeClick;
		public GList m_list_buff;
		public GLoader m_resIcon;
		public GTextField m_haveResCount;
		public GButton m_buyBuffButton;
		public const string URL = "ui://fw4t9i4jnylt67";

		public static UI_ChiefBuffDetailWindow CreateInstance()
		{
			return (UI_ChiefBuffDetailWindow)UIPackage.CreateObject("UI_ChiefFight", "ChiefBuffDetailWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_stateCtr = GetControllerAt(0);
			// Controller and child indices are separate sequences, so both starting at 0 is
			// expected.
			m_closeClick = (GGraph)GetChildAt(0);
			m_list_buff = (GList)GetChildAt(2);
			m_resIcon = (GLoader)GetChildAt(4);
			m_haveResCount = (GTextField)GetChildAt(5);
			m_buyBuffButton = (GButton)GetChildAt(7);
		}
	}
}
