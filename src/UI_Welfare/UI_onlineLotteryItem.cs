/*
 * Wraps a lottery entry button, binding two controllers and the item button at child 0.
 */
namespace UI_Welfare
{
	public class UI_onlineLotteryItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_selectShow;
		public FairyGUI.Controller m_isPos;
		public FairyGUI.GButton m_item;
		public const string URL = "ui://3in80djysjpl4";

		public static UI_onlineLotteryItem CreateInstance()
		{
			return (UI_onlineLotteryItem)FairyGUI.UIPackage.CreateObject("UI_Welfare", "onlineLotteryItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_selectShow = this.GetControllerAt(0);
			this.m_isPos = this.GetControllerAt(1);
			this.m_item = (FairyGUI.GButton)this.GetChildAt(0);
		}
	}
}
