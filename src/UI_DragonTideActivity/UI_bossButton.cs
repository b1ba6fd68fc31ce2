/*
 * Wraps the bossButton component as a plain GComponent subclass, caching its first controller and
 * eight children. These are a nested component, text fields, a rich-text position field and a
 * progress bar, all found by child position after the base class builds the component.
 */
namespace UI_DragonTideActivity
{
	public class UI_bossButton : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_boosStateCon;
		public FairyGUI.GComponent m_petModel;
		public FairyGUI.GTextField m_attri;
		public FairyGUI.GTextField m_state;
		public FairyGUI.GTextField m_mapText;
		public FairyGUI.GRichTextField m_posText;
		public FairyGUI.GTextField m_lv;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GProgressBar m_timePro;
		public const string URL = "ui://zfjn2ob7hizva";

		public static UI_bossButton CreateInstance()
		{
			return (UI_bossButton)FairyGUI.UIPackage.CreateObject("UI_DragonTideActivity", "bossButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_boosStateCon = this.GetControllerAt(0);
			// Children 0, 1, 7 and 8 have no field. The text fields run from position 3 to 5 and
			// resume at 9 and 10, followed by the progress bar at 11.
			this.m_petModel = (FairyGUI.GComponent)this.GetChildAt(2);
			this.m_attri = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_state = (FairyGUI.GTextField)this.GetChildAt(4);
			this.m_mapText = (FairyGUI.GTextField)this.GetChildAt(5);
			this.m_posText = (FairyGUI.GRichTextField)this.GetChildAt(6);
			this.m_lv = (FairyGUI.GTextField)this.GetChildAt(9);
			this.m_name = (FairyGUI.GTextField)this.GetChildAt(10);
			this.m_timePro = (FairyGUI.GProgressBar)this.GetChildAt(11);
		}
	}
}
