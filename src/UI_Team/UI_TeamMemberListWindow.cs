/*
 * Maps the TeamMemberListWindow component onto four controllers and its child objects. These
 * include registered subclasses for the apply list, limit popup, partner chooser and button list.
 * Every lookup is by controller or child index after base construction, so the class holds no
 * logic.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Team
{
	public class UI_TeamMemberListWindow : GComponent
	{
		public Controller m_ctrl_page;
		public Controller m_ctrl_apply_state;
		public Controller m_ctrl_view;
		public Controller m_ctrl_btns;
		public GButton m_Bg;
		public GComponent m_cnt_resource;
		public GList m_list_team;
		public GButton m_btn_exit_team;
		public GButton m_btn_cellback;
		public UI_ComListTeam m_cnt_list_apply;
		public GList m_list_apply;
		public GComponent m_cnt_not_apply;
		public GImage m_cnt_not_apply1;
		public GButton m_btn_clear_list;
		public GButton m_btn_accept;
		public UI_SettingPopupBtn m_btn_limit;
		public GButton m_btn_auto;
		public UI_ComChoisePartner m_cnt_partner;
		public UI_ComBtnList m_cnt_btns;
		public GList m_list_page;
		public const string URL = "ui://fna1qsu2ucs9a";

		public static UI_TeamMemberListWindow CreateInstance()
		{
			return (UI_TeamMemberListWindow)UIPackage.CreateObject("UI_Team", "TeamMemberListWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_page = GetControllerAt(0);
			m_ctrl_apply_state = GetControllerAt(1);
			m_ctrl_view = GetControllerAt(2);
			m_ctrl_btns = GetControllerAt(3);
			m_Bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			m_list_team = (GList)GetChildAt(2);
			m_btn_exit_team = (GButton)GetChildAt(3);
			m_btn_cellback = (GButton)GetChildAt(4);
			// The casts to UI_ComListTeam, UI_SettingPopupBtn, UI_ComChoisePartner and
			// UI_ComBtnList rely on UI_TeamBinder.BindAll having registered those types before
			// this window is created.
			m_cnt_list_apply = (UI_ComListTeam)GetChildAt(6);
			m_list_apply = (GList)GetChildAt(7);
			m_cnt_not_apply = (GComponent)GetChildAt(8);
			m_cnt_not_apply1 = (GImage)GetChildAt(9);
			m_btn_clear_list = (GButton)GetChildAt(10);
			m_btn_accept = (GButton)GetChildAt(11);
			// Children 5, 12 to 14 and 19 get no field, so m_btn_limit jumps to 15 and m_list_page
			// to 20.
			m_btn_limit = (UI_SettingPopupBtn)GetChildAt(15);
			m_btn_auto = (GButton)GetChildAt(16);
			m_cnt_partner = (UI_ComChoisePartner)GetChildAt(17);
			m_cnt_btns = (UI_ComBtnList)GetChildAt(18);
			m_list_page = (GList)GetChildAt(20);
		}
	}
}
