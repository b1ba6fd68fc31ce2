/*
 * Wraps a component with one controller, a background loader and three groups, which
 * ConstructFromXML caches from scattered child indexes.
 */
namespace UI_WorldBoss
{
	public class UI_CntIsrand : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_island;
		public FairyGUI.GLoader m_bg_m;
		public FairyGUI.GGroup m_g_green_e2;
		public FairyGUI.GGroup m_g_green_e1;
		public FairyGUI.GGroup m_g_blue_e1;
		public const string URL = "ui://3wn4rxy86qmg2e";

		public static UI_CntIsrand CreateInstance()
		{
			return (UI_CntIsrand)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntIsrand");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_island = this.GetControllerAt(0);
			this.m_bg_m = (FairyGUI.GLoader)this.GetChildAt(2);
			// Groups are children too, so these indexes count them alongside their members;
			// indexes 8, 14 and 17 must match the layout order.
			this.m_g_green_e2 = (FairyGUI.GGroup)this.GetChildAt(8);
			this.m_g_green_e1 = (FairyGUI.GGroup)this.GetChildAt(14);
			this.m_g_blue_e1 = (FairyGUI.GGroup)this.GetChildAt(17);
		}
	}
}
