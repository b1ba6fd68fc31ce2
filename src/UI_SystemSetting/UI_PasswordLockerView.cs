/*
 * Gives typed access to the PasswordLockerView component's controller at index 0 and to its title
 * text, slide label and three buttons at child indices 0 and 2 to 5.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_PasswordLockerView : GComponent
	{
		public Controller m_isLockCon;
		public GTextField m_titleButton;
		public GLabel m_slideTextTag;
		public GButton m_changePasswordButton;
		public GButton m_unlockButton;
		public GButton m_lockButton;
		public const string URL = "ui://xgfzhdhxkk6a2h";

		public static UI_PasswordLockerView CreateInstance()
		{
			return (UI_PasswordLockerView)UIPackage.CreateObject("UI_SystemSetting", "PasswordLockerView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isLockCon = GetControllerAt(0);
			// m_titleButton is cast to GTextField, not GButton, so the child at index 0 must be a
			// text field or the cast throws.
			m_titleButton = (GTextField)GetChildAt(0);
			m_slideTextTag = (GLabel)GetChildAt(2);
			m_changePasswordButton = (GButton)GetChildAt(3);
			m_unlockButton = (GButton)GetChildAt(4);
			m_lockButton = (GButton)GetChildAt(5);
		}
	}
}
