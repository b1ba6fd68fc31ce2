/*
 * Wraps a label cell with one controller and an attribute list at child 3; as a GLabel, it also
 * inherits the base title and icon properties.
 */
namespace UI_WorldBoss
{
	public class UI_CntUpgradeCell : FairyGUI.GLabel
	{
		public FairyGUI.Controller m_ctrl_type;
		public FairyGUI.GList m_list_attris;
		public const string URL = "ui://3wn4rxy8flkw48";

		public static UI_CntUpgradeCell CreateInstance()
		{
			return (UI_CntUpgradeCell)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntUpgradeCell");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_type = this.GetControllerAt(0);
			this.m_list_attris = (FairyGUI.GList)this.GetChildAt(3);
		}
	}
}
