/*
 * Binds petTalentSkillExchangeItem's controller 1 and six children. They are an avatar button, a
 * name text, a list, a grade button, a fight text and a nested component.
 */
namespace UI_Pet
{
	public class UI_petTalentSkillExchangeItem : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isStateCon;
		public FairyGUI.GButton m_PetAvatar;
		public FairyGUI.GTextField m_petName;
		public FairyGUI.GList m_petNewPropertyItemList;
		public FairyGUI.GButton m_gradeButton;
		public FairyGUI.GTextField m_fightText;
		public FairyGUI.GComponent m_petAptitudeTextItem;
		public const string URL = "ui://cgim7o6cl5imbin";

		public static UI_petTalentSkillExchangeItem CreateInstance()
		{
			return (UI_petTalentSkillExchangeItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "petTalentSkillExchangeItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isStateCon = this.GetControllerAt(1);
			// Child 0 has no field, and the avatar is read as a plain GButton, not a subclass.
			this.m_PetAvatar = (FairyGUI.GButton)this.GetChildAt(1);
			this.m_petName = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_petNewPropertyItemList = (FairyGUI.GList)this.GetChildAt(3);
			this.m_gradeButton = (FairyGUI.GButton)this.GetChildAt(4);
			// Child 5 gets no field, so m_fightText is read at index 6 and m_petAptitudeTextItem
			// at index 7.
			this.m_fightText = (FairyGUI.GTextField)this.GetChildAt(6);
			this.m_petAptitudeTextItem = (FairyGUI.GComponent)this.GetChildAt(7);
		}
	}
}
