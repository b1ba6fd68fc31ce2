/*
 * talentSkill1 is a button that binds three controllers and thirteen children. They cover the
 * skill display, an item button, unlock, two enhance and delete buttons, a movie clip and a
 * loader. Each field is fetched by a fixed index once base construction has run, so the
 * component's child and controller order must match these indices.
 */
namespace UI_Pet
{
	public class UI_talentSkill1 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_stateCon;
		public FairyGUI.Controller m_isExclusiveCon;
		public FairyGUI.Controller m_skillQuityAni;
		public FairyGUI.GLoader m_bg;
		public UI_SkillIcon m_skillIcon;
		public FairyGUI.GTextField m_name;
		public FairyGUI.GTextField m_quality;
		public FairyGUI.GTextField m_level;
		public FairyGUI.GRichTextField m_desc;
		public FairyGUI.GButton m_item;
		public FairyGUI.GButton m_unlockButton;
		public FairyGUI.GButton m_enhanceBtn;
		public FairyGUI.GButton m_enhanceBtn1;
		public FairyGUI.GButton m_delButton;
		public FairyGUI.GMovieClip m_levelAni;
		public FairyGUI.GLoader m_addSkillAni;
		public const string URL = "ui://cgim7o6cl5imbj7";

		public static UI_talentSkill1 CreateInstance()
		{
			return (UI_talentSkill1)FairyGUI.UIPackage.CreateObject("UI_Pet", "talentSkill1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 1 has no field, so m_isExclusiveCon and m_skillQuityAni are read at
			// indices 2 and 3.
			this.m_stateCon = this.GetControllerAt(0);
			this.m_isExclusiveCon = this.GetControllerAt(2);
			this.m_skillQuityAni = this.GetControllerAt(3);
			// Children 0 to 5 sit in a row; unlike UI_petTalentSkillItem, the icon here is at
			// index 1 with no gap.
			this.m_bg = (FairyGUI.GLoader)this.GetChildAt(0);
			this.m_skillIcon = (UI_SkillIcon)this.GetChildAt(1);
			this.m_name = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_quality = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_level = (FairyGUI.GTextField)this.GetChildAt(4);
			this.m_desc = (FairyGUI.GRichTextField)this.GetChildAt(5);
			// Children 6 to 12, 14, 16, 17 and 21 get no fields. The buttons are read at 13, 15
			// and 18 to 20.
			this.m_item = (FairyGUI.GButton)this.GetChildAt(13);
			this.m_unlockButton = (FairyGUI.GButton)this.GetChildAt(15);
			this.m_enhanceBtn = (FairyGUI.GButton)this.GetChildAt(18);
			this.m_enhanceBtn1 = (FairyGUI.GButton)this.GetChildAt(19);
			this.m_delButton = (FairyGUI.GButton)this.GetChildAt(20);
			// m_levelAni is cast to GMovieClip and m_addSkillAni to GLoader, so children 22 and 23
			// must be of those types.
			this.m_levelAni = (FairyGUI.GMovieClip)this.GetChildAt(22);
			this.m_addSkillAni = (FairyGUI.GLoader)this.GetChildAt(23);
		}
	}
}
