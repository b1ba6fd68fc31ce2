/*
 * Wraps a button whose first controller is cached as m_btnType; UI_WorldMapWindow holds one
 * instance as m_btnMap.
 */
namespace UI_WorldMap
{
	public class UI_mapBtn : FairyGUI.GButton
	{
		public FairyGUI.Controller m_btnType;
		public const string URL = "ui://5jvcrgevngln5q";

		public static UI_mapBtn CreateInstance()
		{
			return (UI_mapBtn)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "mapBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_btnType = this.GetControllerAt(0);
		}
	}
}
