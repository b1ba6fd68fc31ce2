/*
 * Gives typed access to the FirstRechargeNewView component. CreateInstance asks the UI_Activitys
 * package for the object by name. FairyGUI calls ConstructFromXML while building it, and that
 * method caches two controllers and eight children in public fields for screen code to use.
 */
namespace UI_Activitys
{
	public class UI_FirstRechargeNewView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_state;
		public FairyGUI.Controller m_ctrl_title;
		public FairyGUI.GList m_list_reward;
		public FairyGUI.GButton m_btn_recharge;
		public FairyGUI.GButton m_btn_left;
		public FairyGUI.GButton m_btn_right;
		public FairyGUI.GTextField m_txt_reward_name;
		public FairyGUI.GComponent m_cnt_model;
		public FairyGUI.GTextField m_timeContent;
		public FairyGUI.GTextField m_txt_refresh_time;
		public const string URL = "ui://br60o1wy6qmgrbak";

		public static UI_FirstRechargeNewView CreateInstance()
		{
			return (UI_FirstRechargeNewView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "FirstRechargeNewView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// base.ConstructFromXML must run first because it creates the controllers and children
			// that these index lookups read. Controllers are fetched by position, so index 0 must
			// be the state controller and index 1 the title controller.
			m_ctrl_state = GetControllerAt(0);
			m_ctrl_title = GetControllerAt(1);
			m_list_reward = (FairyGUI.GList)GetChildAt(4);
			m_btn_recharge = (FairyGUI.GButton)GetChildAt(5);
			m_btn_left = (FairyGUI.GButton)GetChildAt(6);
			m_btn_right = (FairyGUI.GButton)GetChildAt(7);
			m_txt_reward_name = (FairyGUI.GTextField)GetChildAt(8);
			m_cnt_model = (FairyGUI.GComponent)GetChildAt(9);
			// Children 10 to 13 and 15 to 18 have no field. Every index here must follow the
			// editor's child order, or a cast fails.
			m_timeContent = (FairyGUI.GTextField)GetChildAt(14);
			m_txt_refresh_time = (FairyGUI.GTextField)GetChildAt(19);
		}
	}
}
