/*
 * Wraps the DragonPosItem component, binding its first controller and six children found at child
 * positions 2 to 7: text fields, rich-text fields and two groups. Children 0 and 1 have no field.
 */
namespace UI_DragonTideActivity
{
	public class UI_DragonPosItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_stateCtr;
		public FairyGUI.GTextField m_preparePosName;
		public FairyGUI.GRichTextField m_pos1;
		public FairyGUI.GRichTextField m_pos2;
		public FairyGUI.GGroup m_prepare;
		public FairyGUI.GTextField m_noStartposName;
		public FairyGUI.GGroup m_nostartGroup;
		public const string URL = "ui://zfjn2ob756gr5";

		public static UI_DragonPosItem CreateInstance()
		{
			return (UI_DragonPosItem)FairyGUI.UIPackage.CreateObject("UI_DragonTideActivity", "DragonPosItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_stateCtr = this.GetControllerAt(0);
			this.m_preparePosName = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_pos1 = (FairyGUI.GRichTextField)this.GetChildAt(3);
			this.m_pos2 = (FairyGUI.GRichTextField)this.GetChildAt(4);
			// GGroup objects take child slots like any other object, which is why the group at
			// index 5 separates m_pos2 at index 4 from m_noStartposName at index 6.
			this.m_prepare = (FairyGUI.GGroup)this.GetChildAt(5);
			this.m_noStartposName = (FairyGUI.GTextField)this.GetChildAt(6);
			this.m_nostartGroup = (FairyGUI.GGroup)this.GetChildAt(7);
		}
	}
}
