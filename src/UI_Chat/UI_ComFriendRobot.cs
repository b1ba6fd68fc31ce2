/*
 * A robot entry for the friend list, built as a GButton from the UI_Chat package, with one
 * controller and four children bound by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComFriendRobot : GButton
	{
		public Controller m_ctrl_robot;
		public GTextField m_txt_name;
		public GComponent m_cnt_head;
		public GTextField m_txt_desc;
		public GButton m_btn_reddot;
		public const string URL = "ui://feg8ydt6m76v22";

		public static UI_ComFriendRobot CreateInstance()
		{
			return (UI_ComFriendRobot)UIPackage.CreateObject("UI_Chat", "ComFriendRobot");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_robot = GetControllerAt(0);
			m_txt_name = (GTextField)GetChildAt(1);
			m_cnt_head = (GComponent)GetChildAt(2);
			// Children 0, 3 and 5 are unbound, so these indices are not consecutive.
			m_txt_desc = (GTextField)GetChildAt(4);
			m_btn_reddot = (GButton)GetChildAt(6);
		}
	}
}
