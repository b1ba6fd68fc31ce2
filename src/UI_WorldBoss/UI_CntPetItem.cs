/*
 * Wraps a button item holding a background image, a name text, an attribute list, a nested
 * UI_CntPetHead and a grade button, all cached by position in ConstructFromXML.
 */
namespace UI_WorldBoss
{
	public class UI_CntPetItem : FairyGUI.GButton
	{
		public FairyGUI.GImage m_petItem_bg;
		public FairyGUI.GTextField m_txt_name;
		public FairyGUI.GList m_list_attri;
		public UI_CntPetHead m_cnt_pet;
		public FairyGUI.GButton m_gradeButton;
		public const string URL = "ui://3wn4rxy8y8k71v";

		public static UI_CntPetItem CreateInstance()
		{
			return (UI_CntPetItem)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntPetItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_petItem_bg = (FairyGUI.GImage)this.GetChildAt(0);
			this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_list_attri = (FairyGUI.GList)this.GetChildAt(4);
			// Reaching the avatar button takes m_cnt_pet.m_head.m_PetAvatar, through two nested
			// bound types.
			this.m_cnt_pet = (UI_CntPetHead)this.GetChildAt(5);
			this.m_gradeButton = (FairyGUI.GButton)this.GetChildAt(7);
		}
	}
}
