/*
 * Typed wrapper over the DigWindow component that caches its first controller, first transition
 * and five children. Two of those children are nested UI_ComItemList and UI_Congratulations
 * components, and their casts succeed only when the binder has registered those classes
 * beforehand.
 */
namespace UI_DigTreasure
{
	public class UI_DigWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_dig;
		public UI_DigTreasure.UI_ComItemList m_cnt_item_list;
		public FairyGUI.GButton m_btn_close;
		public FairyGUI.GProgressBar m_bar_dig;
		public FairyGUI.GButton m_btn_start_dig;
		public UI_DigTreasure.UI_Congratulations m_cnt_reward;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://nmn1gob9m74d0";

		public static UI_DigWindow CreateInstance()
		{
			return (UI_DigWindow)FairyGUI.UIPackage.CreateObject("UI_DigTreasure", "DigWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_dig = this.GetControllerAt(0);
			// Children 0, 2, 4 and 7 have no field.
			this.m_cnt_item_list = (UI_DigTreasure.UI_ComItemList)this.GetChildAt(1);
			this.m_btn_close = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_bar_dig = (FairyGUI.GProgressBar)this.GetChildAt(5);
			this.m_btn_start_dig = (FairyGUI.GButton)this.GetChildAt(6);
			this.m_cnt_reward = (UI_DigTreasure.UI_Congratulations)this.GetChildAt(8);
			this.m_t0 = this.GetTransitionAt(0);
		}
	}
}
