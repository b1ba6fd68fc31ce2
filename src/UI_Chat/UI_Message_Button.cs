/*
 * A message button built as a GButton, binding a loader at child 0 and a red point button at child
 * 2. Child 1 is unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_Message_Button : GButton
	{
		public GLoader m_Frame1;
		public GButton m_redpoint;
		public const string URL = "ui://feg8ydt6m76vj";

		public static UI_Message_Button CreateInstance()
		{
			// The package name Message-Button has a hyphen, unlike the class name.
			return (UI_Message_Button)UIPackage.CreateObject("UI_Chat", "Message-Button");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Frame1 = (GLoader)GetChildAt(0);
			m_redpoint = (GButton)GetChildAt(2);
		}
	}
}
