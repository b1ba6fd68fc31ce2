/*
 * Binds the login panel, which holds the account input, the enter-game and server buttons, a PC
 * login view, a language combo box and notice buttons. Several children are custom types from this
 * package that are created while base construction runs. Their classes must already be registered
 * through UI_LoginBinder, or the casts below throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_GameLoginWindow : GComponent
	{
		public Controller m_isShowPcLogin;
		public Controller m_MultilingualCon;
		public GLoader m_img_logo;
		public GButton m_btn_enterGame;
		public UI_Component1 m_btn_serverList;
		public UI_ComAgreeTxt m_cnt_agree;
		public GTextInput m_input_account;
		public GButton m_btn_12;
		public GLabel m_txt_version;
		public UI_PcLoginView m_PcLoginView;
		public GComboBox m_MultilingualButton;
		public UI_BtnNotice m_btn_notice;
		public UI_BtnNotice m_btn_account;
		public UI_BtnNotice m_btn_community;
		public UI_ComTimeMark m_cnt_left_time;
		public const string URL = "ui://5ypvdcdqhnd0f";

		public static UI_GameLoginWindow CreateInstance()
		{
			return (UI_GameLoginWindow)UIPackage.CreateObject("UI_Login", "GameLoginWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_isShowPcLogin = GetControllerAt(0);
			m_MultilingualCon = GetControllerAt(1);
			// Child index 0 and controller index 0 come from separate lists. Children 1 and 8 are
			// skipped.
			m_img_logo = (GLoader)GetChildAt(0);
			m_btn_enterGame = (GButton)GetChildAt(2);
			m_btn_serverList = (UI_Component1)GetChildAt(3);
			m_cnt_agree = (UI_ComAgreeTxt)GetChildAt(4);
			m_input_account = (GTextInput)GetChildAt(5);
			m_btn_12 = (GButton)GetChildAt(6);
			m_txt_version = (GLabel)GetChildAt(7);
			m_PcLoginView = (UI_PcLoginView)GetChildAt(9);
			m_MultilingualButton = (GComboBox)GetChildAt(10);
			// Three children share the UI_BtnNotice type and differ only by index: 11, 12 and 13.
			m_btn_notice = (UI_BtnNotice)GetChildAt(11);
			m_btn_account = (UI_BtnNotice)GetChildAt(12);
			m_btn_community = (UI_BtnNotice)GetChildAt(13);
			m_cnt_left_time = (UI_ComTimeMark)GetChildAt(14);
		}
	}
}
