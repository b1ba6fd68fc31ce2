/*
 * Binds talentSkill3's controller 0, a UI_SkillIcon, an item button, an unlock button and four
 * text fields. Each is looked up by a fixed child index after base construction.
 */
namespace UI_Pet
{
	public class UI_talentSkill3 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_stateCon;
		public UI_SkillIcon m_skillIcon;
		public FairyGUI.GButton m_item;
		public FairyGUI.GButton m_unlockButton;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_quality;
		public FairyGUI.GTextField m_level;
		public FairyGUI.GTextField m_desc;
		public const string URL = "ui://cgim7o6cl5imbjf";

		public static UI_talentSkill3 CreateInstance()
		{
			return (UI_talentSkill3)FairyGUI.UIPackage.CreateObject("UI_Pet", "talentSkill3");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_stateCon = this.GetControllerAt(0);
			this.m_skillIcon = (UI_SkillIcon)this.GetChildAt(1);
			// Child 2 is skipped, so the item and unlock buttons sit at indices 3 and 4.
			this.m_item = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_unlockButton = (FairyGUI.GButton)this.GetChildAt(4);
			// Children 5 and 6 have no fields; the four texts follow in order at indices 7 to 10.
			this.m_name = (FairyGUI.GTextField)this.GetChildAt(7);
			this.m_quality = (FairyGUI.GTextField)this.GetChildAt(8);
			this.m_level = (FairyGUI.GTextField)this.GetChildAt(9);
			this.m_desc = (FairyGUI.GTextField)this.GetChildAt(10);
		}
	}
}
