/*
 * Detail view that, after base.ConstructFromXML, binds controller 0 and eleven children: six text
 * fields, a model container, two lists and two buttons.
 */
namespace UI_Dungeon
{
	public class UI_PracticeCopyDetailsView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_isPetNature;
		public FairyGUI.GTextField m_bossName;
		public FairyGUI.GComponent m_petModel;
		public FairyGUI.GList m_randomAwardList;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GButton m_challengeButton;
		public FairyGUI.GTextField m_challengeLevel;
		public FairyGUI.GTextField m_effectText;
		public FairyGUI.GTextField m_propertyText;
		public FairyGUI.GTextField m_fight_count;
		public FairyGUI.GButton m_count_add;
		public FairyGUI.GTextField m_txt_randNum;
		public const string URL = "ui://gmqu1ewgmzlo1c";

		public static UI_PracticeCopyDetailsView CreateInstance()
		{
			return (UI_PracticeCopyDetailsView)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PracticeCopyDetailsView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_isPetNature = GetControllerAt(0);
			// Indices are sparse, skipping 0, 1, 3, 5, 9, 11, 14 to 17, 20 and 21. Those children
			// exist in the package but get no field, and any reordering there misaligns every cast
			// below.
			m_bossName = (FairyGUI.GTextField)GetChildAt(2);
			m_petModel = (FairyGUI.GComponent)GetChildAt(4);
			m_randomAwardList = (FairyGUI.GList)GetChildAt(6);
			m_awardList = (FairyGUI.GList)GetChildAt(7);
			m_challengeButton = (FairyGUI.GButton)GetChildAt(8);
			m_challengeLevel = (FairyGUI.GTextField)GetChildAt(10);
			m_effectText = (FairyGUI.GTextField)GetChildAt(12);
			m_propertyText = (FairyGUI.GTextField)GetChildAt(13);
			m_fight_count = (FairyGUI.GTextField)GetChildAt(18);
			m_count_add = (FairyGUI.GButton)GetChildAt(19);
			m_txt_randNum = (FairyGUI.GTextField)GetChildAt(22);
		}
	}
}
