/*
 * Wraps the world page view. ConstructFromXML caches three controllers, six world buttons, a map
 * group, six UI_WorldNamePoint labels, five more buttons, a map name text, a back button, a return
 * button and two page groups. Each is found by a fixed child index, with gaps at the uncached
 * children, so the indexes must match the package layout order.
 */
namespace UI_WorldMap
{
	public class UI_WorldPageView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_zoomInMap;
		public FairyGUI.Controller m_pageCtrl;
		public FairyGUI.Controller m_showWorldName;
		public FairyGUI.GButton m_world2;
		public FairyGUI.GButton m_world1;
		public FairyGUI.GButton m_world3;
		public FairyGUI.GButton m_world5;
		public FairyGUI.GButton m_world4;
		public FairyGUI.GButton m_world6;
		public FairyGUI.GGroup m_worldMap;
		public UI_WorldNamePoint m_worldName4;
		public UI_WorldNamePoint m_worldName3;
		public UI_WorldNamePoint m_worldName2;
		public UI_WorldNamePoint m_worldName1;
		public UI_WorldNamePoint m_worldName5;
		public UI_WorldNamePoint m_worldName6;
		public FairyGUI.GButton m_SnowMountain;
		public FairyGUI.GButton m_Island;
		public FairyGUI.GButton m_Mainland1;
		public FairyGUI.GButton m_Seabed;
		public FairyGUI.GButton m_Mainland2;
		public FairyGUI.GTextField m_mapName;
		public UI_BackButton m_goBackBtn;
		public FairyGUI.GButton m_returnWorldBtn;
		public FairyGUI.GGroup m_page1;
		public FairyGUI.GGroup m_page2;
		public const string URL = "ui://5jvcrgevm8a74o";

		public static UI_WorldPageView CreateInstance()
		{
			return (UI_WorldPageView)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "WorldPageView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The three controllers at indexes 0 to 2 are indexed separately from the children,
			// and their order is set in the package, not by field order.
			this.m_zoomInMap = this.GetControllerAt(0);
			this.m_pageCtrl = this.GetControllerAt(1);
			this.m_showWorldName = this.GetControllerAt(2);
			// The world buttons are not in numeric order: index 2 is m_world2 and index 3 is
			// m_world1, so code must use these fields rather than assume world N is child N+1.
			this.m_world2 = (FairyGUI.GButton)this.GetChildAt(2);
			this.m_world1 = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_world3 = (FairyGUI.GButton)this.GetChildAt(4);
			this.m_world5 = (FairyGUI.GButton)this.GetChildAt(5);
			this.m_world4 = (FairyGUI.GButton)this.GetChildAt(6);
			this.m_world6 = (FairyGUI.GButton)this.GetChildAt(7);
			this.m_worldMap = (FairyGUI.GGroup)this.GetChildAt(8);
			this.m_worldName4 = (UI_WorldNamePoint)this.GetChildAt(9);
			this.m_worldName3 = (UI_WorldNamePoint)this.GetChildAt(10);
			this.m_worldName2 = (UI_WorldNamePoint)this.GetChildAt(11);
			this.m_worldName1 = (UI_WorldNamePoint)this.GetChildAt(12);
			this.m_worldName5 = (UI_WorldNamePoint)this.GetChildAt(13);
			this.m_worldName6 = (UI_WorldNamePoint)this.GetChildAt(14);
			this.m_SnowMountain = (FairyGUI.GButton)this.GetChildAt(16);
			this.m_Island = (FairyGUI.GButton)this.GetChildAt(17);
			this.m_Mainland1 = (FairyGUI.GButton)this.GetChildAt(18);
			this.m_Seabed = (FairyGUI.GButton)this.GetChildAt(19);
			this.m_Mainland2 = (FairyGUI.GButton)this.GetChildAt(20);
			this.m_mapName = (FairyGUI.GTextField)this.GetChildAt(23);
			this.m_goBackBtn = (UI_BackButton)this.GetChildAt(24);
			this.m_returnWorldBtn = (FairyGUI.GButton)this.GetChildAt(25);
			// The page groups sit far down, at 40 and 45, so adding or removing any earlier child
			// in the layout shifts them.
			this.m_page1 = (FairyGUI.GGroup)this.GetChildAt(40);
			this.m_page2 = (FairyGUI.GGroup)this.GetChildAt(45);
		}
	}
}
