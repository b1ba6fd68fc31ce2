/*
 * Wraps the UI_Popup playerStallHeadButton, binding controller 0, a head component, a name text
 * and two buttons by index once the base XML build is done.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_playerStallHeadButton : GButton
	{
		public Controller m_isTypeCon;
		public GComponent m_btnHead;
		public GTextField m_Name;
		public GButton m_itemPublicFrame;
		public GButton m_petHendShow;

		public const string URL = "ui://ipdp1w81gx5w6d";

		public static UI_playerStallHeadButton CreateInstance()
		{
			return (UI_playerStallHeadButton)UIPackage.CreateObject("UI_Popup", "playerStallHeadButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isTypeCon = GetControllerAt(0);
			m_btnHead = (GComponent)GetChildAt(1);
			m_Name = (GTextField)GetChildAt(2);
			// Child 3 is skipped, so the two buttons sit at 4 and 5.
			m_itemPublicFrame = (GButton)GetChildAt(4);
			m_petHendShow = (GButton)GetChildAt(5);
		}
	}
}
