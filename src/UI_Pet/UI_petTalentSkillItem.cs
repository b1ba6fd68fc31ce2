/*
 * petTalentSkillItem is a button that binds two controllers and six children. They are a loader
 * background, a UI_SkillIcon, three text fields and a rich text description.
 */
namespace UI_Pet
{
	public class UI_petTalentSkillItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_stateCon;
		public FairyGUI.Controller m_isExclusiveCon;
		public FairyGUI.GLoader m_bg;
		public UI_SkillIcon m_skillIcon;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_quality;
		public FairyGUI.GTextField m_level;
		public FairyGUI.GRichTextField m_desc;
		public const string URL = "ui://cgim7o6cl5imbie";

		public static UI_petTalentSkillItem CreateInstance()
		{
			return (UI_petTalentSkillItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "petTalentSkillItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound, so m_stateCon and m_isExclusiveCon come from indices 1
			// and 2.
			this.m_stateCon = this.GetControllerAt(1);
			this.m_isExclusiveCon = this.GetControllerAt(2);
			this.m_bg = (FairyGUI.GLoader)this.GetChildAt(0);
			// Child 1 is skipped between the background at 0 and the icon at 2.
			this.m_skillIcon = (UI_SkillIcon)this.GetChildAt(2);
			this.m_name = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_quality = (FairyGUI.GTextField)this.GetChildAt(4);
			this.m_level = (FairyGUI.GTextField)this.GetChildAt(5);
			// m_desc is a GRichTextField, so the child at index 6 must be rich text, not a plain
			// text field.
			this.m_desc = (FairyGUI.GRichTextField)this.GetChildAt(6);
		}
	}
}
