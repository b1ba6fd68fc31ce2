/*
 * Binds a window from the UI_Dungeon package to typed fields. After base.ConstructFromXML builds
 * the display list, it takes controller 0 and eleven children by position and casts each one. Two
 * kinds of children are typed wrappers from this package: a UI_PetSelectDetailInfoView at index
 * 10, and UI_PetSelectBtn2 at 15 and 17. Their own fields are filled when the base call creates
 * them.
 */
namespace UI_Dungeon
{
	public class UI_PetCommonLibraryWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_tabCtr;
		public FairyGUI.GButton m_closeButton;
		public FairyGUI.GList m_myPetList;
		public FairyGUI.GList m_petCommonLibraryList;
		public FairyGUI.GButton m_goBattleBtn;
		public FairyGUI.GButton m_borrowBtn;
		public FairyGUI.GButton m_refreshBtn;
		public UI_PetSelectDetailInfoView m_petDetailInfo;
		public FairyGUI.GButton m_confirmBtn;
		public FairyGUI.GList m_lineUpList;
		public UI_PetSelectBtn2 m_myPet1;
		public UI_PetSelectBtn2 m_myPet2;
		public const string URL = "ui://gmqu1ewgcnxx136";

		public static UI_PetCommonLibraryWindow CreateInstance()
		{
			return (UI_PetCommonLibraryWindow)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetCommonLibraryWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices follow the child order set in the package, so moving a child there shifts
			// every lookup below. Children 0, 2 to 4, 11, 13 and 16 get no field.
			m_tabCtr = GetControllerAt(0);
			m_closeButton = (FairyGUI.GButton)GetChildAt(1);
			m_myPetList = (FairyGUI.GList)GetChildAt(5);
			m_petCommonLibraryList = (FairyGUI.GList)GetChildAt(6);
			m_goBattleBtn = (FairyGUI.GButton)GetChildAt(7);
			m_borrowBtn = (FairyGUI.GButton)GetChildAt(8);
			m_refreshBtn = (FairyGUI.GButton)GetChildAt(9);
			m_petDetailInfo = (UI_PetSelectDetailInfoView)GetChildAt(10);
			m_confirmBtn = (FairyGUI.GButton)GetChildAt(12);
			m_lineUpList = (FairyGUI.GList)GetChildAt(14);
			m_myPet1 = (UI_PetSelectBtn2)GetChildAt(15);
			m_myPet2 = (UI_PetSelectBtn2)GetChildAt(17);
		}
	}
}
