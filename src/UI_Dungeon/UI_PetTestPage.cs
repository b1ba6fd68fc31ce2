/*
 * Page component whose ConstructFromXML, after base construction, binds fifteen children by index,
 * from a button at 2 to a group at 30. These include three lists, a model container and a nested
 * UI_PetTestSpriteCom at child 10.
 */
namespace UI_Dungeon
{
	public class UI_PetTestPage : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_lendBtn;
		public FairyGUI.GTextField m_leveText;
		public FairyGUI.GButton m_bossNameText;
		public FairyGUI.GTextField m_attrText;
		public UI_PetTestSpriteCom m_spiritNameText;
		public FairyGUI.GTextField m_tips;
		public FairyGUI.GComponent m_model;
		public FairyGUI.GGroup m_bossInfoGroup;
		public FairyGUI.GList m_levelList;
		public FairyGUI.GList m_petList;
		public FairyGUI.GList m_rewardList;
		public FairyGUI.GButton m_challengeBtn;
		public FairyGUI.GTextField m_activityTime;
		public FairyGUI.GTextField m_acitivityTips;
		public FairyGUI.GGroup m_acitivityTipsGroup;
		public const string URL = "ui://gmqu1ewgtcow12x";

		public static UI_PetTestPage CreateInstance()
		{
			return (UI_PetTestPage)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "PetTestPage");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0, 1, 3, 4, 6 and 8 have no field.
			m_lendBtn = (FairyGUI.GButton)GetChildAt(2);
			m_leveText = (FairyGUI.GTextField)GetChildAt(5);
			m_bossNameText = (FairyGUI.GButton)GetChildAt(7);
			m_attrText = (FairyGUI.GTextField)GetChildAt(9);
			// This child is the UI_PetTestSpriteCom wrapper, not a text field; its text is that
			// wrapper's own m_spiritNameText.
			m_spiritNameText = (UI_PetTestSpriteCom)GetChildAt(10);
			m_tips = (FairyGUI.GTextField)GetChildAt(11);
			m_model = (FairyGUI.GComponent)GetChildAt(12);
			m_bossInfoGroup = (FairyGUI.GGroup)GetChildAt(13);
			// Children 14 to 17, 19, 20, 22 to 24 and 28 get no field. Moving any child in the
			// package shifts these indices.
			m_levelList = (FairyGUI.GList)GetChildAt(18);
			m_petList = (FairyGUI.GList)GetChildAt(21);
			m_rewardList = (FairyGUI.GList)GetChildAt(25);
			m_challengeBtn = (FairyGUI.GButton)GetChildAt(26);
			m_activityTime = (FairyGUI.GTextField)GetChildAt(27);
			m_acitivityTips = (FairyGUI.GTextField)GetChildAt(29);
			m_acitivityTipsGroup = (FairyGUI.GGroup)GetChildAt(30);
		}
	}
}
