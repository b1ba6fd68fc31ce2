/*
 * Binds the server selection panel. It caches a controller, a main panel button, a last-server
 * button of the registered UI_ComBtnServer type, four server lists and the OK and back buttons,
 * all by index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_ServerSelectionNew : GComponent
	{
		public Controller m_ctrl_server_selection;
		public GButton m_mainPanel;
		public UI_ComBtnServer m_btn_last_server;
		public GList m_list_my_server;
		public GList m_list_other_server;
		public GButton m_btn_ok;
		public GButton m_btn_back;
		public GList m_list_server_selection;
		public GList m_list_server;
		public const string URL = "ui://5ypvdcdqr45r14";

		public static UI_ServerSelectionNew CreateInstance()
		{
			return (UI_ServerSelectionNew)UIPackage.CreateObject("UI_Login", "ServerSelectionNew");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_ctrl_server_selection = GetControllerAt(0);
			m_mainPanel = (GButton)GetChildAt(0);
			// Children 1 to 11, 13, 14, 16, 18 and 22 stay unbound, so each index here must track
			// the package's child order.
			m_btn_last_server = (UI_ComBtnServer)GetChildAt(12);
			m_list_my_server = (GList)GetChildAt(15);
			m_list_other_server = (GList)GetChildAt(17);
			m_btn_ok = (GButton)GetChildAt(19);
			m_btn_back = (GButton)GetChildAt(20);
			m_list_server_selection = (GList)GetChildAt(21);
			m_list_server = (GList)GetChildAt(23);
		}
	}
}
