/*
 * Wraps a FairyGUI button from UI_Pet, exposing its first two controllers and the progress-bar
 * child at index 1 as fields once the base class has built the component from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_AttriAdiModuleProgressBarsNew : GButton
	{
		public Controller m_attriCon;
		public Controller m_showBurst;
		public UI_petAttriProgressBarNew m_proBar;

		public const string URL = "ui://cgim7o6caapzbg3";

		public static UI_AttriAdiModuleProgressBarsNew CreateInstance()
		{
			return (UI_AttriAdiModuleProgressBarsNew)UIPackage.CreateObject("UI_Pet", "AttriAdiModuleProgressBarsNew");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_attriCon = GetControllerAt(0);
			m_showBurst = GetControllerAt(1);
			// The cast to UI_petAttriProgressBarNew holds only if that type is registered as the
			// extension for this child's package item; otherwise it throws InvalidCastException.
			m_proBar = (UI_petAttriProgressBarNew)GetChildAt(1);
		}
	}
}
