/*
 * A friend list entry in the UI_Chat package, built as a GButton. After the base builds the
 * layout, ConstructFromXML binds two controllers and ten children by index: a loader, text fields,
 * a head container and several buttons.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComFriendItem : GButton
	{
		public Controller m_ctrl_state;
		public Controller m_ctrl_gray;
		public GLoader m_btn_touch;
		public GTextField m_txt_name;
		public GComponent m_cnt_head;
		public GTextField m_txt_desc;
		public GButton m_btn_more;
		public GTextField m_txt_level;
		public GButton m_btn_apply;
		public GButton m_btn_del;
		public GButton m_btn_reddot;
		public GButton m_btn_refuse;
		public const string URL = "ui://feg8ydt6m76v21";

		public static UI_ComFriendItem CreateInstance()
		{
			return (UI_ComFriendItem)UIPackage.CreateObject("UI_Chat", "ComFriendItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			// Controller index 1 is skipped, so m_ctrl_gray is the third controller, not the
			// second.
			m_ctrl_gray = GetControllerAt(2);
			// Child 0 is left unbound; children 1 to 10 map in order to the fields below.
			m_btn_touch = (GLoader)GetChildAt(1);
			m_txt_name = (GTextField)GetChildAt(2);
			m_cnt_head = (GComponent)GetChildAt(3);
			m_txt_desc = (GTextField)GetChildAt(4);
			m_btn_more = (GButton)GetChildAt(5);
			m_txt_level = (GTextField)GetChildAt(6);
			m_btn_apply = (GButton)GetChildAt(7);
			m_btn_del = (GButton)GetChildAt(8);
			m_btn_reddot = (GButton)GetChildAt(9);
			m_btn_refuse = (GButton)GetChildAt(10);
		}
	}
}
