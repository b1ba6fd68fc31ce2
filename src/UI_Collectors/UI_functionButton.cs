/*
 * Button whose first controller is exposed as m_buttonType once the base build has run. Its URL
 * matches the functionButton entry in the collectors binder.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
	public class UI_functionButton : GButton
	{
		public Controller m_buttonType;
		public const string URL = "ui://lwk47w1dxotfh";

		public static UI_functionButton CreateInstance()
		{
			return (UI_functionButton)UIPackage.CreateObject("UI_Collectors", "functionButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_buttonType = GetControllerAt(0);
		}
	}
}
