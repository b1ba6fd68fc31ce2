/*
 * talentSkill2 is a plain component, not a button. It binds controller 0, a UI_SkillIcon, four
 * text fields and a line graph, each read by child index after base construction.
 */
namespace UI_Pet
{
	public class UI_talentSkill2 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_stateCon;
		public UI_SkillIcon m_skillIcon;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_quality;
		public FairyGUI.GTextField m_level;
		public FairyGUI.GTextField m_desc;
		public FairyGUI.GGraph m_line;
		public const string URL = "ui://cgim7o6cl5imbje";

		public static UI_talentSkill2 CreateInstance()
		{
			return (UI_talentSkill2)FairyGUI.UIPackage.CreateObject("UI_Pet", "talentSkill2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_stateCon = this.GetControllerAt(0);
			this.m_skillIcon = (UI_SkillIcon)this.GetChildAt(0);
			this.m_name = (FairyGUI.GTextField)this.GetChildAt(1);
			this.m_quality = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_level = (FairyGUI.GTextField)this.GetChildAt(3);
			// m_desc is a plain GTextField here, not the GRichTextField used in UI_talentSkill1.
			this.m_desc = (FairyGUI.GTextField)this.GetChildAt(4);
			// Children 5 to 9 have no fields, so the line graph is read at index 10.
			this.m_line = (FairyGUI.GGraph)this.GetChildAt(10);
		}
	}
}
