/*
 * Maps the PasswordLockerOperateWindow component onto fields: one controller, plus text inputs,
 * buttons and a text field grouped by their lock, modify and unLock prefixes, with a close button
 * last. All are read by index after the base class builds the children, so the class holds no
 * logic of its own.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_PasswordLockerOperateWindow : GComponent
	{
		public Controller m_operateCon;
		public GTextInput m_locksetPassword;
		public GTextInput m_locknotarizePassword;
		public GTextInput m_lockPasswordHint;
		public GButton m_lockConfirmButton;
		public GTextInput m_modifyFormerPassword;
		public GTextInput m_modifyNewPassword;
		public GTextInput m_modifyNotarizePassword;
		public GTextInput m_modifyPasswordHint;
		public GButton m_modifyConfirmButton;
		public GTextField m_modifyHint;
		public GTextInput m_unLockPassword;
		public GButton m_unLockConfirmButton;
		public GButton m_unLockCancelButton;
		public GButton m_closeButton;
		public const string URL = "ui://xgfzhdhxkk6a2q";

		public static UI_PasswordLockerOperateWindow CreateInstance()
		{
			return (UI_PasswordLockerOperateWindow)UIPackage.CreateObject("UI_SystemSetting", "PasswordLockerOperateWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_operateCon = GetControllerAt(0);
			// The fields fall in index bands 8–13, 19–30 and 36–38, with the close button at 40.
			// The gaps are children kept out of the fields, and inserting a child ahead of any
			// band shifts every later lookup.
			m_locksetPassword = (GTextInput)GetChildAt(8);
			m_locknotarizePassword = (GTextInput)GetChildAt(10);
			m_lockPasswordHint = (GTextInput)GetChildAt(12);
			m_lockConfirmButton = (GButton)GetChildAt(13);
			m_modifyFormerPassword = (GTextInput)GetChildAt(19);
			m_modifyNewPassword = (GTextInput)GetChildAt(22);
			m_modifyNotarizePassword = (GTextInput)GetChildAt(25);
			m_modifyPasswordHint = (GTextInput)GetChildAt(28);
			m_modifyConfirmButton = (GButton)GetChildAt(29);
			m_modifyHint = (GTextField)GetChildAt(30);
			m_unLockPassword = (GTextInput)GetChildAt(36);
			m_unLockConfirmButton = (GButton)GetChildAt(37);
			m_unLockCancelButton = (GButton)GetChildAt(38);
			m_closeButton = (GButton)GetChildAt(40);
		}
	}
}
