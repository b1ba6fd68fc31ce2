/*
 * Binds AttriAdiModuleProgressBars as a typed button. ConstructFromXML binds two controllers and
 * casts child 1 to the package's UI_petAttriProgressBar type, so that child must be of that type
 * or the cast throws InvalidCastException.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_AttriAdiModuleProgressBars : FairyGUI.GButton
	{
		public FairyGUI.Controller m_attriCon;
		public FairyGUI.Controller m_showBurst;
		public UI_petAttriProgressBar m_proBar;
		public const string URL = "ui://h3h6a5f0ek1sb83";

		public static UI_AttriAdiModuleProgressBars CreateInstance()
		{
			return (UI_AttriAdiModuleProgressBars)FairyGUI.UIPackage.CreateObject("UI_Public", "AttriAdiModuleProgressBars");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_attriCon = GetControllerAt(0);
			m_showBurst = GetControllerAt(1);
			m_proBar = (UI_petAttriProgressBar)GetChildAt(1);
		}
	}
}
