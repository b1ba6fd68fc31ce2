/*
 * A typed wrapper for the boss buff shop window, with a tab controller, two buff lists, a buy
 * button and a back button, bound by position after base construction.
 */
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyBossBuffShopWindow : GComponent
	{
		public Controller m_tabCtr;
		public GList m_buffList1;
		public GList m_buffList2;
		public GButton m_buyBtn;
		public GButton m_btn_back;
		public const string URL = "ui://afk6ipzjqyl73w";

		public static UI_FamilyBossBuffShopWindow CreateInstance()
		{
			return (UI_FamilyBossBuffShopWindow)UIPackage.CreateObject("UI_Family", "FamilyBossBuffShopWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_tabCtr = GetControllerAt(0);
			// Controller 0 and child 4 come from separate lists; children 0 to 3 carry no field,
			// so the first bound child is at index 4.
			m_buffList1 = (GList)GetChildAt(4);
			m_buffList2 = (GList)GetChildAt(5);
			m_buyBtn = (GButton)GetChildAt(6);
			m_btn_back = (GButton)GetChildAt(7);
		}
	}
}
