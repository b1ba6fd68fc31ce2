/*
 * Wraps a page view from the UI_WorldMap package with a page controller, a teleport button,
 * monster and page lists, a map name text, and right and left buttons, all cached by child
 * position.
 */
namespace UI_WorldMap
{
	public class UI_LevelPageView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_pageCtrl;
		public FairyGUI.GButton m_teleportBtn;
		public FairyGUI.GList m_monsterList;
		public FairyGUI.GTextField m_mapName;
		public FairyGUI.GList m_pageList;
		public FairyGUI.GButton m_right;
		public FairyGUI.GButton m_left;
		public const string URL = "ui://5jvcrgevds1q42";

		public static UI_LevelPageView CreateInstance()
		{
			return (UI_LevelPageView)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "LevelPageView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_pageCtrl = this.GetControllerAt(0);
			this.m_teleportBtn = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_monsterList = (FairyGUI.GList)this.GetChildAt(1);
			this.m_mapName = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_pageList = (FairyGUI.GList)this.GetChildAt(4);
			// Index 2 is skipped, and right (5) comes before left (6); swapping them in the layout
			// would swap these bindings without any error, since both are buttons.
			this.m_right = (FairyGUI.GButton)this.GetChildAt(5);
			this.m_left = (FairyGUI.GButton)this.GetChildAt(6);
		}
	}
}
