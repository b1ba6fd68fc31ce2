/*
 * Window that, after base.ConstructFromXML, binds controller 0, a close button, a button list and
 * three rank lists at children 10 to 12.
 */
namespace UI_Dungeon
{
	public class UI_TowerAwardRankWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_pageCtrl;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GList m_btnList;
		public FairyGUI.GList m_rankList1;
		public FairyGUI.GList m_rankList2;
		public FairyGUI.GList m_rankList3;
		public const string URL = "ui://gmqu1ewgkj8e7";

		public static UI_TowerAwardRankWindow CreateInstance()
		{
			return (UI_TowerAwardRankWindow)FairyGUI.UIPackage.CreateObject("UI_Dungeon", "TowerAwardRankWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_pageCtrl = GetControllerAt(0);
			// Children 0 to 2 and 5 to 9 have no field here.
			m_closeBtn = (FairyGUI.GButton)GetChildAt(3);
			m_btnList = (FairyGUI.GList)GetChildAt(4);
			m_rankList1 = (FairyGUI.GList)GetChildAt(10);
			m_rankList2 = (FairyGUI.GList)GetChildAt(11);
			m_rankList3 = (FairyGUI.GList)GetChildAt(12);
		}
	}
}
