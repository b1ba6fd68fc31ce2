/*
 * Binds a team info entry to a state controller, four text fields, a head container and two
 * buttons from child indices 1 to 7, leaving child 0 unbound. UI_TeamBinder registers this class,
 * and the CreateInstance cast depends on that registration.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Team
{
	public class UI_ComitemTeamInfo : GComponent
	{
		public Controller m_ctrl_state;
		public GTextField m_txt_name;
		public GTextField m_txt_level;
		public GTextField m_txt_adress;
		public GTextField m_txt_num;
		public GButton m_btn_apply;
		public GComponent m_cnt_head;
		public GButton m_btn_accept;
		public const string URL = "ui://fna1qsu2ucs94";

		public static UI_ComitemTeamInfo CreateInstance()
		{
			return (UI_ComitemTeamInfo)UIPackage.CreateObject("UI_Team", "ComitemTeamInfo");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_txt_name = (GTextField)GetChildAt(1);
			m_txt_level = (GTextField)GetChildAt(2);
			m_txt_adress = (GTextField)GetChildAt(3);
			m_txt_num = (GTextField)GetChildAt(4);
			m_btn_apply = (GButton)GetChildAt(5);
			m_cnt_head = (GComponent)GetChildAt(6);
			m_btn_accept = (GButton)GetChildAt(7);
		}
	}
}
