/*
 * Wraps a label with one controller, cached as m_shopPoint; UI_WorldPageView holds six of these as
 * m_worldName1 to m_worldName6.
 */
namespace UI_WorldMap
{
	public class UI_WorldNamePoint : FairyGUI.GLabel
	{
		public FairyGUI.Controller m_shopPoint;
		public const string URL = "ui://5jvcrgevm8a74p";

		public static UI_WorldNamePoint CreateInstance()
		{
			return (UI_WorldNamePoint)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "WorldNamePoint");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_shopPoint = this.GetControllerAt(0);
		}
	}
}
