/*
 * Wraps the world map window. ConstructFromXML caches its page controller, background button, four
 * page views, a map button, a panel group and a page list by child position.
 */
namespace UI_WorldMap
{
	public class UI_WorldMapWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_pageCtrl;
		public FairyGUI.GButton m_BgFrame;
		public UI_WorldPageView m_worldPage;
		public UI_LevelPageView m_levelPage;
		public UI_CatchPetPageView m_catchPetPage;
		public UI_BigMapView m_bigMapView;
		public UI_mapBtn m_btnMap;
		public FairyGUI.GGroup m_panel;
		public FairyGUI.GList m_pageList;
		public const string URL = "ui://5jvcrgevds1q40";

		public static UI_WorldMapWindow CreateInstance()
		{
			return (UI_WorldMapWindow)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "WorldMapWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_pageCtrl = this.GetControllerAt(0);
			this.m_BgFrame = (FairyGUI.GButton)this.GetChildAt(0);
			// These casts to bound view types succeed only if UI_WorldMapBinder.BindAll registered
			// them before the window was created, since FairyGUI otherwise builds plain
			// components.
			this.m_worldPage = (UI_WorldPageView)this.GetChildAt(1);
			this.m_levelPage = (UI_LevelPageView)this.GetChildAt(2);
			this.m_catchPetPage = (UI_CatchPetPageView)this.GetChildAt(3);
			this.m_bigMapView = (UI_BigMapView)this.GetChildAt(4);
			this.m_btnMap = (UI_mapBtn)this.GetChildAt(5);
			this.m_panel = (FairyGUI.GGroup)this.GetChildAt(6);
			this.m_pageList = (FairyGUI.GList)this.GetChildAt(7);
		}
	}
}
