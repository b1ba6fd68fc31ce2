/*
 * Wraps the battle list window. Three controllers and nine children are bound by index, giving
 * callers the type tabs, the watch, refresh and paging buttons, the page label, and a separate
 * list for each row kind.
 */
namespace UI_WatchBattleList
{
	public class UI_WatchBattleListWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_typeCtr;
		public FairyGUI.Controller m_textTipsCtr;
		public FairyGUI.Controller m_numTypeCtr;
		public FairyGUI.GButton m_Bg;
		public FairyGUI.GList m_fightTypeList;
		public FairyGUI.GButton m_watchBtn;
		public FairyGUI.GTextField m_pageText;
		public FairyGUI.GButton m_refreshBtn;
		public FairyGUI.GButton m_nextPageBtn;
		public FairyGUI.GButton m_lastPageBtn;
		public FairyGUI.GList m_normalTypeList;
		public FairyGUI.GList m_easyTypeList;
		public const string URL = "ui://4850195bpn4s0";

		public static UI_WatchBattleListWindow CreateInstance()
		{
			return (UI_WatchBattleListWindow)FairyGUI.UIPackage.CreateObject("UI_WatchBattleList", "WatchBattleListWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller indices count the component's controllers, apart from the child indices
			// used below.
			this.m_typeCtr = this.GetControllerAt(0);
			this.m_textTipsCtr = this.GetControllerAt(1);
			this.m_numTypeCtr = this.GetControllerAt(2);
			// Here the background button is child 0, not child 1 as in the other windows.
			this.m_Bg = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_fightTypeList = (FairyGUI.GList)this.GetChildAt(1);
			this.m_watchBtn = (FairyGUI.GButton)this.GetChildAt(2);
			this.m_pageText = (FairyGUI.GTextField)this.GetChildAt(4);
			this.m_refreshBtn = (FairyGUI.GButton)this.GetChildAt(5);
			// Children 3 and 6 to 13 are not bound. The paging buttons and both lists come after
			// them.
			this.m_nextPageBtn = (FairyGUI.GButton)this.GetChildAt(14);
			this.m_lastPageBtn = (FairyGUI.GButton)this.GetChildAt(15);
			this.m_normalTypeList = (FairyGUI.GList)this.GetChildAt(16);
			this.m_easyTypeList = (FairyGUI.GList)this.GetChildAt(17);
		}
	}
}
