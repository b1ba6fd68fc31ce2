/*
 * Binds the login tips dialog, caching a title, an OK button and a content label from children 2
 * to 4 after base construction. Children 0 and 1 stay unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_LoginTipsWindow : GComponent
	{
		public GButton m_txt_title;
		public GButton m_btn_ok;
		public GLabel m_label_content;
		public const string URL = "ui://5ypvdcdqgc9u1o";

		public static UI_LoginTipsWindow CreateInstance()
		{
			return (UI_LoginTipsWindow)UIPackage.CreateObject("UI_Login", "LoginTipsWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_txt_title = (GButton)GetChildAt(2);
			m_btn_ok = (GButton)GetChildAt(3);
			m_label_content = (GLabel)GetChildAt(4);
		}
	}
}
