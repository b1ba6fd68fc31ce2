/*
 * Binds petSkillNewItem's controller 1, a UI_SkillIcon, name and description texts and an image.
 * All are read by fixed index once base construction has run.
 */
namespace UI_Pet
{
	public class UI_petSkillNewItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_addSkillCon;
		public UI_SkillIcon m_skillIcon;
		public FairyGUI.GTextField m_skillName;
		public FairyGUI.GTextField m_skillDesc;
		public FairyGUI.GImage m_select;
		public const string URL = "ui://cgim7o6ccc39ber";

		public static UI_petSkillNewItem CreateInstance()
		{
			return (UI_petSkillNewItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "petSkillNewItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_addSkillCon = this.GetControllerAt(1);
			// Child 1 is cast to UI_SkillIcon, so it must be created as that class.
			this.m_skillIcon = (UI_SkillIcon)this.GetChildAt(1);
			this.m_skillName = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_skillDesc = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_select = (FairyGUI.GImage)this.GetChildAt(4);
		}
	}
}
