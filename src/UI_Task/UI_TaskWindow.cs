/*
 * Binds the TaskWindow component to a controller, a background, three action buttons, a title, the
 * UI_Illustrate and UI_Award panels, a tree and a resource container. Children 0 to 8 are all
 * bound in order, so each field's index matches its declaration position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Task
{
	public class UI_TaskWindow : GComponent
	{
		public Controller m_btnType;
		public GButton m_Bg;
		public GTextField m_txt_title;
		public UI_Illustrate m_cnt_lllustrate;
		public UI_Award m_cnt_reward;
		public GButton m_btn_go;
		public GButton m_btn_reset;
		public GButton m_btn_giveUp;
		public GTree m_menuList;
		public GComponent m_cnt_resource;
		public const string URL = "ui://fhd67j9ducs90";

		public static UI_TaskWindow CreateInstance()
		{
			return (UI_TaskWindow)UIPackage.CreateObject("UI_Task", "TaskWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_btnType = GetControllerAt(0);
			m_Bg = (GButton)GetChildAt(0);
			m_txt_title = (GTextField)GetChildAt(1);
			// This cast and the next need UI_Illustrate and UI_Award registered through
			// UI_TaskBinder.BindAll before the window is built.
			m_cnt_lllustrate = (UI_Illustrate)GetChildAt(2);
			m_cnt_reward = (UI_Award)GetChildAt(3);
			m_btn_go = (GButton)GetChildAt(4);
			m_btn_reset = (GButton)GetChildAt(5);
			m_btn_giveUp = (GButton)GetChildAt(6);
			m_menuList = (GTree)GetChildAt(7);
			m_cnt_resource = (GComponent)GetChildAt(8);
		}
	}
}
