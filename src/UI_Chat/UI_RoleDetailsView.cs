/*
 * The role details view of the UI_Chat package. CreateInstance builds it from the package. After
 * the base builds the layout, ConstructFromXML binds two controllers and seventeen children by
 * index, among them text fields, a head container, a button list and a chief button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_RoleDetailsView : GComponent
	{
		public Controller m_stateCtr;
		public Controller m_chiefBtnCtr;
		public GButton m_btn_close;
		public GButton m_btn_change;
		public GComponent m_cnt_head;
		public GTextField m_txt_name;
		public GTextField m_txt_level;
		public GTextField m_servername;
		public GTextField m_txt_serverName;
		public GTextField m_txt_clan_serverName;
		public GList m_list_btns;
		public GButton m_chiefBtn;
		public GTextField m_chiefOcc;
		public GTextField m_chiefFlag;
		public GTextField m_chiefPoint;
		public GTextField m_chiefWin;
		public GTextField m_txt_id;
		public GTextField m_txt_title;
		public GTextField m_txt_clan_name;
		public const string URL = "ui://feg8ydt6jktc176";

		public static UI_RoleDetailsView CreateInstance()
		{
			return (UI_RoleDetailsView)UIPackage.CreateObject("UI_Chat", "RoleDetailsView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_stateCtr = GetControllerAt(0);
			m_chiefBtnCtr = GetControllerAt(1);
			// The bound indices run from 1 to 39 with many gaps, and only these indices get
			// fields. Any change to the child order in the layout must be matched here.
			m_btn_close = (GButton)GetChildAt(1);
			m_btn_change = (GButton)GetChildAt(2);
			m_cnt_head = (GComponent)GetChildAt(3);
			m_txt_name = (GTextField)GetChildAt(5);
			m_txt_level = (GTextField)GetChildAt(10);
			// m_servername and m_txt_serverName are separate children, 13 and 14, despite their
			// similar names.
			m_servername = (GTextField)GetChildAt(13);
			m_txt_serverName = (GTextField)GetChildAt(14);
			m_txt_clan_serverName = (GTextField)GetChildAt(18);
			m_list_btns = (GList)GetChildAt(21);
			// Children 23 to 27 hold the chief button and four chief text fields in a row.
			m_chiefBtn = (GButton)GetChildAt(23);
			m_chiefOcc = (GTextField)GetChildAt(24);
			m_chiefFlag = (GTextField)GetChildAt(25);
			m_chiefPoint = (GTextField)GetChildAt(26);
			m_chiefWin = (GTextField)GetChildAt(27);
			// The last three fields sit at 31, 35 and 39, each four indices apart.
			m_txt_id = (GTextField)GetChildAt(31);
			m_txt_title = (GTextField)GetChildAt(35);
			m_txt_clan_name = (GTextField)GetChildAt(39);
		}
	}
}
