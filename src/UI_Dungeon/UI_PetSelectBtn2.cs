/*
 * A button-derived pet slot, used twice in UI_PetCommonLibraryWindow. Its ConstructFromXML binds
 * controllers 0 through 7 and five children: a count text, two loaders and two nested buttons.
 */
namespace UI_Dungeon
{
	public class UI_PetSelectBtn2 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_qualityCon;
		public FairyGUI.Controller m_showPetHeadCon;
		public FairyGUI.Controller m_isHotCon;
		public FairyGUI.Controller m_isShowNumCon;
		public FairyGUI.Controller m_isBind;
		public FairyGUI.Controller m_borrowState;
		public FairyGUI.Controller m_isSelf;
		public FairyGUI.Controller m_stateCtr;
		public FairyGUI.GTextField m_num;
		public FairyGUI.GLoader m_isHot;
		public FairyGUI.GLoader m_bindIcon;
		public FairyGUI.GButton m_retrunBtn;
		public FairyGUI.GButton m_restBtn;
		public const string URL = "ui://gmqu1ewgcnxx13g";

		public static UI_PetSelectBtn2 CreateInstance()
		{
			return (UI_PetSelectBtn2)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetSelectBtn2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are read by position, so their order in the package must match these
			// eight assignments. A component with fewer controllers makes GetControllerAt fail.
			m_qualityCon = GetControllerAt(0);
			m_showPetHeadCon = GetControllerAt(1);
			m_isHotCon = GetControllerAt(2);
			m_isShowNumCon = GetControllerAt(3);
			m_isBind = GetControllerAt(4);
			m_borrowState = GetControllerAt(5);
			m_isSelf = GetControllerAt(6);
			m_stateCtr = GetControllerAt(7);
			// Children 0 to 2 and 5 have no field.
			m_num = (FairyGUI.GTextField)GetChildAt(3);
			m_isHot = (FairyGUI.GLoader)GetChildAt(4);
			m_bindIcon = (FairyGUI.GLoader)GetChildAt(6);
			m_retrunBtn = (FairyGUI.GButton)GetChildAt(7);
			m_restBtn = (FairyGUI.GButton)GetChildAt(8);
		}
	}
}
