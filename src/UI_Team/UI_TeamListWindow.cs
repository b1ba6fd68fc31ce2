/*
 * Binds the TeamListWindow component to a controller, a background, a resource container, three
 * buttons and three lists. Each is taken by child index once the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Team
{
	public class UI_TeamListWindow : GComponent
	{
		public Controller m_ctrl_btn_type;
		public GButton m_Bg;
		public GComponent m_cnt_resource;
		public GButton m_btn_create;
		public GButton m_btn_refresh;
		public GList m_list_btn_levels;
		public GButton m_btn_delete;
		public GList m_list_btn_teams;
		public GList m_list_team_item;
		public const string URL = "ui://fna1qsu2ucs90";

		public static UI_TeamListWindow CreateInstance()
		{
			return (UI_TeamListWindow)UIPackage.CreateObject("UI_Team", "TeamListWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_btn_type = GetControllerAt(0);
			m_Bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			// Children 3 and 4 are skipped, so m_btn_refresh starts at 5; the remaining fields run
			// from 5 to 9 without gaps.
			m_btn_create = (GButton)GetChildAt(2);
			m_btn_refresh = (GButton)GetChildAt(5);
			m_list_btn_levels = (GList)GetChildAt(6);
			m_btn_delete = (GButton)GetChildAt(7);
			m_list_btn_teams = (GList)GetChildAt(8);
			m_list_team_item = (GList)GetChildAt(9);
		}
	}
}
