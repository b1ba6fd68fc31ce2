/*
 * Wraps the DragonModeItem component, caching its first controller, a nested component, a count
 * text field, a loader and a rich-text name once the component is constructed.
 */
namespace UI_DragonTideActivity
{
	public class UI_DragonModeItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_monsterStaCtr;
		public FairyGUI.GComponent m_model;
		public FairyGUI.GTextField m_monsterNum;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GRichTextField m_monsterName;
		public const string URL = "ui://zfjn2ob756gr6";

		public static UI_DragonModeItem CreateInstance()
		{
			return (UI_DragonModeItem)FairyGUI.UIPackage.CreateObject("UI_DragonTideActivity", "DragonModeItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_monsterStaCtr = this.GetControllerAt(0);
			// Children 0, 1 and 4 have no field; the cached children sit at positions 2, 3, 5 and
			// 6.
			this.m_model = (FairyGUI.GComponent)this.GetChildAt(2);
			this.m_monsterNum = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_icon = (FairyGUI.GLoader)this.GetChildAt(5);
			this.m_monsterName = (FairyGUI.GRichTextField)this.GetChildAt(6);
		}
	}
}
