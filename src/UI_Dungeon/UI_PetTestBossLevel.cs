/*
 * Button-derived level node that binds controllers 0 to 3 after base.ConstructFromXML. It also
 * binds six children in left and right pairs: two buttons, two level texts and two groups.
 */
namespace UI_Dungeon
{
	public class UI_PetTestBossLevel : FairyGUI.GButton
	{
		public FairyGUI.Controller m_roadCtr;
		public FairyGUI.Controller m_isOverCtr;
		public FairyGUI.Controller m_showRoadCtr;
		public FairyGUI.Controller m_isBestCtr;
		public FairyGUI.GButton m_leftBtn;
		public FairyGUI.GButton m_rightBtn;
		public FairyGUI.GTextField m_leftLevelText;
		public FairyGUI.GTextField m_rightLevelText;
		public FairyGUI.GGroup m_leftBest;
		public FairyGUI.GGroup m_rightBest;
		public const string URL = "ui://gmqu1ewgtcow133";

		public static UI_PetTestBossLevel CreateInstance()
		{
			return (UI_PetTestBossLevel)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetTestBossLevel");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_roadCtr = GetControllerAt(0);
			m_isOverCtr = GetControllerAt(1);
			m_showRoadCtr = GetControllerAt(2);
			m_isBestCtr = GetControllerAt(3);
			// Children 0, 2 and 6 to 9 have no field, so the bound indices stay correct only while
			// the package keeps this order.
			m_leftBtn = (FairyGUI.GButton)GetChildAt(1);
			m_rightBtn = (FairyGUI.GButton)GetChildAt(3);
			m_leftLevelText = (FairyGUI.GTextField)GetChildAt(4);
			m_rightLevelText = (FairyGUI.GTextField)GetChildAt(5);
			// The groups sit at children 10 and 13, with unbound children 11 and 12 between them.
			m_leftBest = (FairyGUI.GGroup)GetChildAt(10);
			m_rightBest = (FairyGUI.GGroup)GetChildAt(13);
		}
	}
}
