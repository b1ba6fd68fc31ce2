/*
 * Typed wrapper over the DragonTideActivityWindow component. CreateInstance builds it through
 * UIPackage, and FairyGUI then runs ConstructFromXML. After the base build, that method caches the
 * first controller, the first transition and twenty-one children into public fields by child
 * position. Every cast depends on the child at that position having the expected type, so
 * reordering children in the package shifts which object each field receives.
 */
namespace UI_DragonTideActivity
{
	public class UI_DragonTideActivityWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_activityStageCtr;
		public FairyGUI.GButton m_Bg;
		public FairyGUI.GButton m_tipsButton;
		public FairyGUI.GTextField m_time_noStart;
		public FairyGUI.GTextField m_noStartTips;
		public FairyGUI.GTextField m_dotStart;
		public FairyGUI.GList m_monsterPosList;
		public FairyGUI.GList m_prizeList;
		public FairyGUI.GButton m_go_btn;
		public FairyGUI.GList m_monsterList;
		public FairyGUI.GList m_monsterPageList;
		public FairyGUI.GTextField m_time_Start;
		public FairyGUI.GLoader m_leftArrow;
		public FairyGUI.GLoader m_rightArrow;
		public UI_DragonTideActivity.UI_DragonModeItem m_monster0;
		public UI_DragonTideActivity.UI_DragonModeItem m_monster1;
		public UI_DragonTideActivity.UI_DragonModeItem m_monster2;
		public FairyGUI.GTextInput m_mapid;
		public FairyGUI.GTextInput m_posX;
		public FairyGUI.GTextInput m_posY;
		public FairyGUI.GGroup m_debugGroup;
		public FairyGUI.GGroup m_start;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://zfjn2ob7c0280";

		public static UI_DragonTideActivityWindow CreateInstance()
		{
			return (UI_DragonTideActivityWindow)FairyGUI.UIPackage.CreateObject("UI_DragonTideActivity", "DragonTideActivityWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_activityStageCtr = this.GetControllerAt(0);
			// The skipped positions, 2, 4, 7 to 9, 11 to 13, 18 and 25, hold children that have no
			// field.
			this.m_Bg = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_tipsButton = (FairyGUI.GButton)this.GetChildAt(1);
			this.m_time_noStart = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_noStartTips = (FairyGUI.GTextField)this.GetChildAt(5);
			this.m_dotStart = (FairyGUI.GTextField)this.GetChildAt(6);
			this.m_monsterPosList = (FairyGUI.GList)this.GetChildAt(10);
			this.m_prizeList = (FairyGUI.GList)this.GetChildAt(14);
			this.m_go_btn = (FairyGUI.GButton)this.GetChildAt(15);
			this.m_monsterList = (FairyGUI.GList)this.GetChildAt(16);
			this.m_monsterPageList = (FairyGUI.GList)this.GetChildAt(17);
			this.m_time_Start = (FairyGUI.GTextField)this.GetChildAt(19);
			this.m_leftArrow = (FairyGUI.GLoader)this.GetChildAt(20);
			this.m_rightArrow = (FairyGUI.GLoader)this.GetChildAt(21);
			// The three UI_DragonModeItem children sit at consecutive positions, so m_monster0 is
			// child 22 and m_monster2 is child 24. Each cast needs that class registered first.
			this.m_monster0 = (UI_DragonTideActivity.UI_DragonModeItem)this.GetChildAt(22);
			this.m_monster1 = (UI_DragonTideActivity.UI_DragonModeItem)this.GetChildAt(23);
			this.m_monster2 = (UI_DragonTideActivity.UI_DragonModeItem)this.GetChildAt(24);
			// The three text inputs at positions 26 to 28 hold raw entered strings; this class
			// does not parse or validate them.
			this.m_mapid = (FairyGUI.GTextInput)this.GetChildAt(26);
			this.m_posX = (FairyGUI.GTextInput)this.GetChildAt(27);
			this.m_posY = (FairyGUI.GTextInput)this.GetChildAt(28);
			this.m_debugGroup = (FairyGUI.GGroup)this.GetChildAt(29);
			this.m_start = (FairyGUI.GGroup)this.GetChildAt(30);
			// GetTransitionAt(0) returns the first transition defined on the component; nothing in
			// this class plays it.
			this.m_t0 = this.GetTransitionAt(0);
		}
	}
}
