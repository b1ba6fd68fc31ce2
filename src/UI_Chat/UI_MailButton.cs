/*
 * A mail button built as a GButton. Its only bound child is a red point button at index 2.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_MailButton : GButton
	{
		public GButton m_redpoint;
		public const string URL = "ui://feg8ydt6m76vc";

		public static UI_MailButton CreateInstance()
		{
			return (UI_MailButton)UIPackage.CreateObject("UI_Chat", "MailButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_redpoint = (GButton)GetChildAt(2);
		}
	}
}
