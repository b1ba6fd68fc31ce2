/*
 * Gives typed access to the FirstRechargeView component. CreateInstance builds it from the
 * UI_Activitys package, and ConstructFromXML, which FairyGUI runs while building it, caches one
 * controller and seven children in public fields.
 */
namespace UI_Activitys
{
	public class UI_FirstRechargeView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_state;
		public FairyGUI.GList m_list_reward;
		public FairyGUI.GList m_list_btns;
		public FairyGUI.GButton m_btn_recharge;
		public FairyGUI.GButton m_btn_left;
		public FairyGUI.GButton m_btn_right;
		public FairyGUI.GComponent m_cnt_model;
		public FairyGUI.GTextField m_txt_price;
		public const string URL = "ui://br60o1wygjblrb7o";

		public static UI_FirstRechargeView CreateInstance()
		{
			return (UI_FirstRechargeView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "FirstRechargeView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			// Children 0 to 10 and 16 are left unbound. If the editor reorders children, these
			// positional casts throw or bind the wrong element.
			m_list_reward = (FairyGUI.GList)GetChildAt(11);
			m_list_btns = (FairyGUI.GList)GetChildAt(12);
			m_btn_recharge = (FairyGUI.GButton)GetChildAt(13);
			m_btn_left = (FairyGUI.GButton)GetChildAt(14);
			m_btn_right = (FairyGUI.GButton)GetChildAt(15);
			m_cnt_model = (FairyGUI.GComponent)GetChildAt(17);
			m_txt_price = (FairyGUI.GTextField)GetChildAt(18);
		}
	}
}
