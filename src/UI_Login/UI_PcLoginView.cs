/*
 * Binds the PC login view. It caches two controllers, account and password inputs, the login,
 * register, forget and tourist buttons, and three loaders, including the QR code loader at child
 * 15.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_PcLoginView : GComponent
	{
		public Controller m_ctrl_login;
		public Controller m_ctrl_tourist_;
		public GTextInput m_accountText;
		public GTextInput m_passwardText;
		public GButton m_pcLoginButton;
		public GButton m_registerButton;
		public GButton m_forgetButton;
		public GButton m_pcTouristButton;
		public GLoader m_img_input;
		public GLoader m_img_qrcore;
		public GLoader m_loader_qrcode;
		public const string URL = "ui://5ypvdcdq7si81d";

		public static UI_PcLoginView CreateInstance()
		{
			return (UI_PcLoginView)UIPackage.CreateObject("UI_Login", "PcLoginView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_ctrl_login = GetControllerAt(0);
			m_ctrl_tourist_ = GetControllerAt(1);
			// Children 0 to 2, 4, 10, 13 and 14 stay unbound. Inserting a child before these in
			// the package shifts every later index.
			m_accountText = (GTextInput)GetChildAt(3);
			m_passwardText = (GTextInput)GetChildAt(5);
			m_pcLoginButton = (GButton)GetChildAt(6);
			m_registerButton = (GButton)GetChildAt(7);
			m_forgetButton = (GButton)GetChildAt(8);
			m_pcTouristButton = (GButton)GetChildAt(9);
			m_img_input = (GLoader)GetChildAt(11);
			m_img_qrcore = (GLoader)GetChildAt(12);
			m_loader_qrcode = (GLoader)GetChildAt(15);
		}
	}
}
