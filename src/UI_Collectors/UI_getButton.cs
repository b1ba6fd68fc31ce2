/*
 * Button that exposes its first controller as m_isGetCon after the base build.
 * UI_JIBaoCollectorsView holds one of these as its get button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_getButton : GButton
	{
		public Controller m_isGetCon;
		public const string URL = "ui://lwk47w1dxotfw";

		public static UI_getButton CreateInstance()
		{
			return (UI_getButton)UIPackage.CreateObject("UI_Collectors", "getButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isGetCon = GetControllerAt(0);
		}
	}
}
