/*
 * Wraps the BigMapView component of package UI_WorldMap. It caches the first controller and
 * children 0, 2, 3 and 5 after XML construction. Children 1 and 4 get no field, and each cast
 * depends on the component keeping this child order.
 */
using FairyGUI;

namespace UI_WorldMap
{
	public class UI_BigMapView : GComponent
	{
		public Controller m_mapTypectrl;
		public GLoader m_mapBackground;
		public GTree m_npcList;
		public UI_BigMapScroll m_bigMap;
		public GTextField m_txtMapName;
		public const string URL = "ui://5jvcrgevrw4z55";

		public static UI_BigMapView CreateInstance()
		{
			return (UI_BigMapView)UIPackage.CreateObject("UI_WorldMap", "BigMapView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_mapTypectrl = GetControllerAt(0);
			m_mapBackground = (GLoader)GetChildAt(0);
			m_npcList = (GTree)GetChildAt(2);
			m_bigMap = (UI_BigMapScroll)GetChildAt(3);
			m_txtMapName = (GTextField)GetChildAt(5);
		}
	}
}
