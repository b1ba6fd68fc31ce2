/*
 * Binds the FairyGUI BackButton component from package UI_WorldMap and exposes its first
 * controller as m_BackToRecordPoint once it is built from XML.
 */
using FairyGUI;

namespace UI_WorldMap
{
	public class UI_BackButton : GButton
	{
		public Controller m_BackToRecordPoint;
		public const string URL = "ui://5jvcrgev7s13x";

		public static UI_BackButton CreateInstance()
		{
			return (UI_BackButton)UIPackage.CreateObject("UI_WorldMap", "BackButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_BackToRecordPoint = GetControllerAt(0);
		}
	}
}
