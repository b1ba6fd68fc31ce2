/*
 * Wraps a panel with a tab controller, two buttons and an info list, which ConstructFromXML binds
 * from controller 0 and child slots 2 to 4, leaving children 0 and 1 unbound.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefFightMainPointCom : GComponent
	{
		public Controller m_tabCtr;
		public GButton m_pointClick;
		public GButton m_buffClick;
		public GList m_InfoList;
		public const string URL = "ui://fw4t9i4jlx4p5o";

		public static UI_ChiefFightMainPointCom CreateInstance()
		{
			return (UI_ChiefFightMainPointCom)UIPackage.CreateObject("UI_ChiefFight", "ChiefFightMainPointCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tabCtr = GetControllerAt(0);
			m_pointClick = (GButton)GetChildAt(2);
			m_buffClick = (GButton)GetChildAt(3);
			m_InfoList = (GList)GetChildAt(4);
		}
	}
}
