/*
 * Binds the outer login screen: a state controller, background and video loaders, and three nested
 * panels. These panels are the game login panel, server selection and time tips, each built as its
 * own bound class during base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_LoginWindow : GComponent
	{
		public Controller m_ctrl_pl_state;
		public GLoader m_img_bg;
		public GLoader m_vedio;
		public UI_GameLoginWindow m_pl_login;
		public UI_ServerSelectionNew m_pl_server_new;
		public UI_TimeTipsView m_cnt_timetips;
		public const string URL = "ui://5ypvdcdqo15h9";

		public static UI_LoginWindow CreateInstance()
		{
			return (UI_LoginWindow)UIPackage.CreateObject("UI_Login", "LoginWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_ctrl_pl_state = GetControllerAt(0);
			m_img_bg = (GLoader)GetChildAt(0);
			m_vedio = (GLoader)GetChildAt(1);
			m_pl_login = (UI_GameLoginWindow)GetChildAt(2);
			m_pl_server_new = (UI_ServerSelectionNew)GetChildAt(3);
			m_cnt_timetips = (UI_TimeTipsView)GetChildAt(4);
		}
	}
}
