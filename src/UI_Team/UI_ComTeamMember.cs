/*
 * Extends a button with the ComTeamMember layout: three controllers, the name, level, number, clan
 * and title texts, a model container, a loader and a nested component. All are read by index after
 * base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Team
{
	public class UI_ComTeamMember : GButton
	{
		public Controller m_ctrl_state;
		public Controller m_ctrl_type;
		public Controller m_ctrl_teamState;
		public GTextField m_txt_name;
		public GComponent m_cnt_model;
		public GTextField m_txt_level;
		public GTextField m_txt_num;
		public GTextField m_txt_clan;
		public GTextField m_txt_title;
		public GLoader m_equipSign;
		public GComponent m_btn_add_team;
		public const string URL = "ui://fna1qsu2ucs9c";

		public static UI_ComTeamMember CreateInstance()
		{
			return (UI_ComTeamMember)UIPackage.CreateObject("UI_Team", "ComTeamMember");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_ctrl_type = GetControllerAt(1);
			m_ctrl_teamState = GetControllerAt(2);
			// Children 0, 2 and 9 have no field, and m_btn_add_team is typed GComponent, so button
			// members are not reachable through it without a further cast.
			m_txt_name = (GTextField)GetChildAt(1);
			m_cnt_model = (GComponent)GetChildAt(3);
			m_txt_level = (GTextField)GetChildAt(4);
			m_txt_num = (GTextField)GetChildAt(5);
			m_txt_clan = (GTextField)GetChildAt(6);
			m_txt_title = (GTextField)GetChildAt(7);
			m_equipSign = (GLoader)GetChildAt(8);
			m_btn_add_team = (GComponent)GetChildAt(10);
		}
	}
}
