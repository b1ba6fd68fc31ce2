/*
 * Exposes ComPetRanking as a typed button. After base setup, ConstructFromXML binds controllers 1
 * and 2, text fields at children 1 and 4, and a nested UI_PetHendShow component at child 5.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_ComPetRanking : FairyGUI.GButton
	{
		public FairyGUI.Controller m_showTypeCon;
		public FairyGUI.Controller m_isState;
		public FairyGUI.GTextField m_petName;
		public FairyGUI.GTextField m_hp;
		public UI_PetHendShow m_PetAvatar;
		public const string URL = "ui://h3h6a5f0fhg6152";

		public static UI_ComPetRanking CreateInstance()
		{
			return (UI_ComPetRanking)FairyGUI.UIPackage.CreateObject("UI_Public", "ComPetRanking");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound.
			m_showTypeCon = GetControllerAt(1);
			m_isState = GetControllerAt(2);
			m_petName = (FairyGUI.GTextField)GetChildAt(1);
			m_hp = (FairyGUI.GTextField)GetChildAt(4);
			m_PetAvatar = (UI_PetHendShow)GetChildAt(5);
		}
	}
}
