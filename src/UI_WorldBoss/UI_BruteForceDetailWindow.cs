/*
 * Wraps a detail window. ConstructFromXML runs while CreateInstance builds the object, and caches
 * a controller, a nested UI_CntForceItem, text fields, two lists and a button by child position.
 */
namespace UI_WorldBoss
{
	public class UI_BruteForceDetailWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_type;
		public FairyGUI.GButton m_bg;
		public UI_CntForceItem m_item_brute;
		public FairyGUI.GTextField m_txt_help;
		public FairyGUI.GList m_list_attris;
		public FairyGUI.GButton m_btn_up;
		public FairyGUI.GTextField m_txt_condition;
		public FairyGUI.GList m_list_res;
		public const string URL = "ui://3wn4rxy8qv3t40";

		public static UI_BruteForceDetailWindow CreateInstance()
		{
			return (UI_BruteForceDetailWindow)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "BruteForceDetailWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_ctrl_type = this.GetControllerAt(0);
			this.m_bg = (FairyGUI.GButton)this.GetChildAt(0);
			// This cast needs UI_CntForceItem registered as the extension for that package item
			// before construction; otherwise the child is a plain GComponent and the cast throws.
			this.m_item_brute = (UI_CntForceItem)this.GetChildAt(1);
			this.m_txt_help = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_list_attris = (FairyGUI.GList)this.GetChildAt(6);
			this.m_btn_up = (FairyGUI.GButton)this.GetChildAt(7);
			this.m_txt_condition = (FairyGUI.GTextField)this.GetChildAt(8);
			this.m_list_res = (FairyGUI.GList)this.GetChildAt(9);
		}
	}
}
