/*
 * Typed wrapper for the PetNewRanking button, which nests a UI_PetHendShow avatar and a UI_BtnHead
 * head among its cached children.
 */
namespace UI_Public
{
	public class UI_PetNewRanking : FairyGUI.GButton
	{
		public FairyGUI.Controller m_showTypeCon;
		public FairyGUI.Controller m_isStateCon;
		public FairyGUI.Controller m_isFamilyPet;
		public FairyGUI.Controller m_isRole;
		public UI_PetHendShow m_PetAvatar;
		public FairyGUI.GTextField m_petName;
		public FairyGUI.GTextField m_level;
		public FairyGUI.GList m_petNewPropertyItemList;
		public UI_BtnHead m_roleHead;
		public const string URL = "ui://h3h6a5f0vos3be7";

		public static UI_PetNewRanking CreateInstance()
		{
			return (UI_PetNewRanking)FairyGUI.UIPackage.CreateObject("UI_Public", "PetNewRanking");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound, so binding starts at index 1 and m_showTypeCon is the
			// second controller.
			m_showTypeCon = GetControllerAt(1);
			m_isStateCon = GetControllerAt(2);
			m_isFamilyPet = GetControllerAt(3);
			m_isRole = GetControllerAt(4);
			// This cast works only when UI_PetHendShow is registered before this component is
			// built, because the child is created as that class.
			m_PetAvatar = (UI_PetHendShow)GetChildAt(1);
			m_petName = (FairyGUI.GTextField)GetChildAt(2);
			m_level = (FairyGUI.GTextField)GetChildAt(3);
			m_petNewPropertyItemList = (FairyGUI.GList)GetChildAt(4);
			m_roleHead = (UI_BtnHead)GetChildAt(10);
		}
	}
}
