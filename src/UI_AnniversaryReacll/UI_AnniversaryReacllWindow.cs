/*
 * Typed wrapper for AnniversaryReacllWindow that binds three controllers and many children by
 * their display-list index once the package has built the window. Two children are cast to the
 * UI_RecallCodeItem and UI_RecallBindCodeItem wrappers in this namespace. Those casts work only if
 * both items were registered with UIObjectFactory.SetPackageItemExtension before the window was
 * created.
 */
namespace UI_AnniversaryReacll
{
	public class UI_AnniversaryReacllWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_tabSelect;
		public FairyGUI.Controller m_refershCtr;
		public FairyGUI.Controller m_isRecallCtr;
		public FairyGUI.GTextField m_lvText;
		public FairyGUI.GTextField m_processText;
		public FairyGUI.GTextField m_timeTips;
		public FairyGUI.GButton m_replaceBtn;
		public FairyGUI.GTextField m_refreshCountText;
		public FairyGUI.GButton m_refreshBtn;
		public FairyGUI.GButton m_getRewardBtn;
		public FairyGUI.GTextField m_getRewardDayText;
		public FairyGUI.GList m_rewardList;
		public FairyGUI.GButton m_downReward;
		public FairyGUI.GButton m_tipsBtn;
		public FairyGUI.GButton m_upReward1;
		public FairyGUI.GButton m_upReward2;
		public FairyGUI.GList m_taskList;
		public UI_RecallCodeItem m_recallCodeItem;
		public UI_RecallBindCodeItem m_recallBindCodeItem;
		public FairyGUI.GButton m_tipsBtn2;
		public FairyGUI.GButton m_CloseButton;
		public const string URL = "ui://1yt4if4jnomr0";

		public static UI_AnniversaryReacllWindow CreateInstance()
		{
			return (UI_AnniversaryReacllWindow)FairyGUI.UIPackage.CreateObject("UI_AnniversaryReacll", "AnniversaryReacllWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call runs first, and the lookups below rely on the built children and
			// controllers.
			base.ConstructFromXML(xml);

			// Controllers 0 to 2 are bound in package order.
			m_tabSelect = GetControllerAt(0);
			m_refershCtr = GetControllerAt(1);
			m_isRecallCtr = GetControllerAt(2);
			// Many indices are skipped, for example 0, 2, 4 to 10 and 17 to 19, and those children
			// have no fields. Each cast throws if the child at its index has another type, so the
			// indices must follow any reordering in the package.
			m_lvText = (FairyGUI.GTextField)GetChildAt(1);
			m_processText = (FairyGUI.GTextField)GetChildAt(3);
			m_timeTips = (FairyGUI.GTextField)GetChildAt(11);
			m_replaceBtn = (FairyGUI.GButton)GetChildAt(12);
			m_refreshCountText = (FairyGUI.GTextField)GetChildAt(13);
			m_refreshBtn = (FairyGUI.GButton)GetChildAt(14);
			m_getRewardBtn = (FairyGUI.GButton)GetChildAt(15);
			m_getRewardDayText = (FairyGUI.GTextField)GetChildAt(16);
			m_rewardList = (FairyGUI.GList)GetChildAt(20);
			m_downReward = (FairyGUI.GButton)GetChildAt(21);
			m_tipsBtn = (FairyGUI.GButton)GetChildAt(22);
			m_upReward1 = (FairyGUI.GButton)GetChildAt(25);
			m_upReward2 = (FairyGUI.GButton)GetChildAt(29);
			m_taskList = (FairyGUI.GList)GetChildAt(35);
			// Children 36 and 37 must be created as the registered wrapper classes, or these casts
			// fail.
			m_recallCodeItem = (UI_RecallCodeItem)GetChildAt(36);
			m_recallBindCodeItem = (UI_RecallBindCodeItem)GetChildAt(37);
			m_tipsBtn2 = (FairyGUI.GButton)GetChildAt(38);
			// The close button is child 40, and child 39 has no field.
			m_CloseButton = (FairyGUI.GButton)GetChildAt(40);
		}
	}
}
