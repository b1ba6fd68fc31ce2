/*
 * Wraps the BigMapScroll component of package UI_WorldMap. After ConstructFromXML, the fields hold
 * its first controller and children 0 to 2: a loader, a nested component and a label view. The
 * casts depend on that child order.
 */
using FairyGUI;

namespace UI_WorldMap
{
	public class UI_BigMapScroll : GComponent
	{
		public Controller m_mapPosCtrl;
		public GLoader m_bigMap;
		public GComponent m_npc;
		public UI_bigMapLabelView m_mapLabelView;
		public const string URL = "ui://5jvcrgevk5nv5e";

		public static UI_BigMapScroll CreateInstance()
		{
			return (UI_BigMapScroll)UIPackage.CreateObject("UI_WorldMap", "BigMapScroll");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_mapPosCtrl = GetControllerAt(0);
			m_bigMap = (GLoader)GetChildAt(0);
			m_npc = (GComponent)GetChildAt(1);
			m_mapLabelView = (UI_bigMapLabelView)GetChildAt(2);
		}
	}
}
