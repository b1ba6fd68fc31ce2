/*
 * Wraps a panel and exposes a leader controller, two action buttons, a player list, a close button
 * and a team count text, all fetched by fixed index after base construction.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_CheifFellowCom : GComponent
	{
		public Controller m_isLeader;
		public GButton m_outBtn;
		public GButton m_tranBtn;
		public GList m_playList;
		public GButton m_closeBtn;
		public GTextField m_teamNumText;
		public const string URL = "ui://fw4t9i4jlx4p5q";

		public static UI_CheifFellowCom CreateInstance()
		{
			return (UI_CheifFellowCom)UIPackage.CreateObject("UI_ChiefFight", "CheifFellowCom");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0, 3 and 4 have no field.
			m_isLeader = GetControllerAt(0);
			m_outBtn = (GButton)GetChildAt(1);
			m_tranBtn = (GButton)GetChildAt(2);
			m_playList = (GList)GetChildAt(5);
			m_closeBtn = (GButton)GetChildAt(6);
			m_teamNumText = (GTextField)GetChildAt(7);
		}
	}
}
