/*
 * Wraps the CatchPetPageView component of package UI_WorldMap. CreateInstance builds it from the
 * package, and ConstructFromXML caches children 0, 1 and 3 to 6. These are a list, a teleport
 * button, a name text, a tree and the right and left buttons. Child 2 gets no field, and every
 * cast relies on this fixed child order.
 */
using FairyGUI;

namespace UI_WorldMap
{
	public class UI_CatchPetPageView : GComponent
	{
		public GList m_monsterList;
		public GButton m_teleportBtn;
		public GTextField m_mapName;
		public GTree m_pageList;
		public GButton m_right;
		public GButton m_left;
		public const string URL = "ui://5jvcrgevds1q43";

		public static UI_CatchPetPageView CreateInstance()
		{
			return (UI_CatchPetPageView)UIPackage.CreateObject("UI_WorldMap", "CatchPetPageView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_monsterList = (GList)GetChildAt(0);
			m_teleportBtn = (GButton)GetChildAt(1);
			m_mapName = (GTextField)GetChildAt(3);
			m_pageList = (GTree)GetChildAt(4);
			m_right = (GButton)GetChildAt(5);
			m_left = (GButton)GetChildAt(6);
		}
	}
}
