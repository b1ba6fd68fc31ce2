/*
 * Binds the phone binding dialog, caching a controller, the phone and code inputs, a bind button,
 * a close button and a get-code element.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_PhoneInfoWindow : GComponent
	{
		public Controller m_ctrl_phone;
		public GTextInput m_phoneText;
		public GTextInput m_phoneCodeText;
		public GButton m_pcBindPhoneButton;
		/// <summary>
		/// The get-code element is a rich text field, not a button, so it carries no pressed or
		/// selected state.
		/// </summary>
		public GRichTextField m_pcGetCodeButton;
		public GButton m_btn_close;
		public const string URL = "ui://5ypvdcdqh3721l";

		public static UI_PhoneInfoWindow CreateInstance()
		{
			return (UI_PhoneInfoWindow)UIPackage.CreateObject("UI_Login", "PhoneInfoWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_ctrl_phone = GetControllerAt(0);
			m_phoneText = (GTextInput)GetChildAt(3);
			m_phoneCodeText = (GTextInput)GetChildAt(5);
			m_pcBindPhoneButton = (GButton)GetChildAt(6);
			m_pcGetCodeButton = (GRichTextField)GetChildAt(7);
			m_btn_close = (GButton)GetChildAt(8);
		}
	}
}
