/*
 * Typed wrapper for one CntNewRechargeItem entry, binding two controllers, a price text, two
 * loaders, a gain text and a price button.
 */
namespace UI_Activitys
{
	public class UI_CntNewRechargeItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_state;
		public FairyGUI.Controller m_ctrl_price_type;
		public FairyGUI.GTextField m_txt_price;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GLoader m_res_icon;
		public FairyGUI.GTextField m_txt_get;
		public FairyGUI.GButton m_btn_price;
		public const string URL = "ui://br60o1wy6qmgrbao";

		public static UI_CntNewRechargeItem CreateInstance()
		{
			return (UI_CntNewRechargeItem)FairyGUI.UIPackage.CreateObject("UI_Activitys", "CntNewRechargeItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are bound in package order, 0 then 1.
			m_ctrl_state = GetControllerAt(0);
			m_ctrl_price_type = GetControllerAt(1);
			m_txt_price = (FairyGUI.GTextField)GetChildAt(1);
			m_icon = (FairyGUI.GLoader)GetChildAt(2);
			// Children 3 and 4 have no fields, so the second loader is child 5. Reordering
			// children changes which objects these fields point to.
			m_res_icon = (FairyGUI.GLoader)GetChildAt(5);
			m_txt_get = (FairyGUI.GTextField)GetChildAt(6);
			m_btn_price = (FairyGUI.GButton)GetChildAt(7);
		}
	}
}
