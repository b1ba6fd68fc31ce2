/*
 * Wraps an upgrade gift row button, binding its award-display controller and the inner award list
 * at child 2.
 */
namespace UI_Welfare
{
	public class UI_upgradePoliteItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_awardShow;
		public FairyGUI.GList m_awardItemList;
		public const string URL = "ui://3in80djysjpl10";

		public static UI_upgradePoliteItem CreateInstance()
		{
			return (UI_upgradePoliteItem)FairyGUI.UIPackage.CreateObject("UI_Welfare", "upgradePoliteItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_awardShow = this.GetControllerAt(0);
			this.m_awardItemList = (FairyGUI.GList)this.GetChildAt(2);
		}
	}
}
