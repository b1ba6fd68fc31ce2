/*
 * Detail panel held by UI_PetCommonLibraryWindow at its child 10. ConstructFromXML binds thirteen
 * children: eight buttons, a level text, a model container and two lists. The thirteenth is a
 * nested UI_PropertyContent, whose stat fields are bound while base.ConstructFromXML creates it.
 */
namespace UI_Dungeon
{
	public class UI_PetSelectDetailInfoView : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_petName;
		public FairyGUI.GButton m_playerName;
		public FairyGUI.GTextField m_petLevel;
		public FairyGUI.GButton m_bindState;
		public FairyGUI.GButton m_quality;
		public FairyGUI.GComponent m_petModel;
		public FairyGUI.GList m_petEquipList;
		public FairyGUI.GList m_petSkillList;
		public UI_PropertyContent m_PropertyContent;
		public FairyGUI.GButton m_previousName;
		public FairyGUI.GButton m_examine;
		public FairyGUI.GButton m_petGrowState;
		public FairyGUI.GButton m_loyal;
		public const string URL = "ui://gmqu1ewgcnxx13a";

		public static UI_PetSelectDetailInfoView CreateInstance()
		{
			return (UI_PetSelectDetailInfoView)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetSelectDetailInfoView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 and 8 have no field.
			m_petName = (FairyGUI.GButton)GetChildAt(0);
			m_playerName = (FairyGUI.GButton)GetChildAt(2);
			m_petLevel = (FairyGUI.GTextField)GetChildAt(3);
			m_bindState = (FairyGUI.GButton)GetChildAt(4);
			m_quality = (FairyGUI.GButton)GetChildAt(5);
			m_petModel = (FairyGUI.GComponent)GetChildAt(6);
			m_petEquipList = (FairyGUI.GList)GetChildAt(7);
			m_petSkillList = (FairyGUI.GList)GetChildAt(9);
			// This cast succeeds only if child 10 is created as UI_PropertyContent. A plain
			// component at that position throws InvalidCastException.
			m_PropertyContent = (UI_PropertyContent)GetChildAt(10);
			m_previousName = (FairyGUI.GButton)GetChildAt(11);
			m_examine = (FairyGUI.GButton)GetChildAt(12);
			m_petGrowState = (FairyGUI.GButton)GetChildAt(13);
			m_loyal = (FairyGUI.GButton)GetChildAt(14);
		}
	}
}
