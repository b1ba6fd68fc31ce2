/*
 * Wraps the upgrade gift page, binding its controller and the award list filled with upgrade
 * items.
 */
namespace UI_Welfare
{
	public class UI_WelfareUpgradePoliteView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_Welfare;
		public FairyGUI.GList m_awardList;
		public const string URL = "ui://3in80djysjpl13";

		public static UI_WelfareUpgradePoliteView CreateInstance()
		{
			return (UI_WelfareUpgradePoliteView)FairyGUI.UIPackage.CreateObject("UI_Welfare", "WelfareUpgradePoliteView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_Welfare = this.GetControllerAt(0);
			this.m_awardList = (FairyGUI.GList)this.GetChildAt(1);
		}
	}
}
