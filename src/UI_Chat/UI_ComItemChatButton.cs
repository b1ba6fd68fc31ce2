/*
 * A GButton subclass from the UI_Chat package that binds just one controller, found by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComItemChatButton : GButton
	{
		public Controller m_titleColorCon;
		public const string URL = "ui://feg8ydt6m76v1p";

		public static UI_ComItemChatButton CreateInstance()
		{
			return (UI_ComItemChatButton)UIPackage.CreateObject("UI_Chat", "ComItemChatButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Index 1 is used here; controller 0 gets no field.
			m_titleColorCon = GetControllerAt(1);
		}
	}
}
