/*
 * A friend message entry in the UI_Chat package, built as a GButton. After the base builds the
 * layout, ConstructFromXML binds one controller and nine children by index, two of them as
 * UI_ComItemChatButton.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComFriendMsgItem : GButton
	{
		public Controller m_ctrl_state;
		public GLoader m_btn_touch;
		public GTextField m_txt_name;
		public GComponent m_cnt_head;
		public GButton m_btn_more;
		public GTextField m_txt_level;
		public GButton m_btn_reddot;
		public GRichTextField m_txt_desc;
		public UI_ComItemChatButton m_btn_top;
		public UI_ComItemChatButton m_btn_del;
		public const string URL = "ui://feg8ydt6m76v24";

		public static UI_ComFriendMsgItem CreateInstance()
		{
			return (UI_ComFriendMsgItem)UIPackage.CreateObject("UI_Chat", "ComFriendMsgItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_btn_touch = (GLoader)GetChildAt(1);
			m_txt_name = (GTextField)GetChildAt(2);
			m_cnt_head = (GComponent)GetChildAt(3);
			// Child 4 is skipped, so the index jumps from 3 to 5 here; children 0 and 4 have no
			// field.
			m_btn_more = (GButton)GetChildAt(5);
			m_txt_level = (GTextField)GetChildAt(6);
			m_btn_reddot = (GButton)GetChildAt(7);
			m_txt_desc = (GRichTextField)GetChildAt(8);
			// The top and delete buttons are both cast to UI_ComItemChatButton. The casts hold
			// only while FairyGUI builds those children as that class.
			m_btn_top = (UI_ComItemChatButton)GetChildAt(9);
			m_btn_del = (UI_ComItemChatButton)GetChildAt(10);
		}
	}
}
