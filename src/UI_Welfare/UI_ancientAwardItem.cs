/*
 * Wraps one blessing award slot, binding a selection controller, an award-type controller, two
 * loaders and an item button.
 */
namespace UI_Welfare
{
	public class UI_ancientAwardItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_select;
		public FairyGUI.Controller m_awardType;
		public FairyGUI.GLoader m_bg;
		public FairyGUI.GLoader m_light;
		public FairyGUI.GButton m_item;
		public const string URL = "ui://3in80djyikk7p3q";

		public static UI_ancientAwardItem CreateInstance()
		{
			return (UI_ancientAwardItem)FairyGUI.UIPackage.CreateObject("UI_Welfare", "ancientAwardItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_select = this.GetControllerAt(0);
			this.m_awardType = this.GetControllerAt(1);
			// All three children are bound at indices 0 to 2, so no child in this layout is
			// unbound.
			this.m_bg = (FairyGUI.GLoader)this.GetChildAt(0);
			this.m_light = (FairyGUI.GLoader)this.GetChildAt(1);
			this.m_item = (FairyGUI.GButton)this.GetChildAt(2);
		}
	}
}
