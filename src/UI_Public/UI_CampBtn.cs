/*
 * Exposes CampBtn as a typed button. ConstructFromXML binds only controller 1, leaving controller
 * 0 and all children unbound.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_CampBtn : FairyGUI.GButton
	{
		public FairyGUI.Controller m_campCtr;
		public const string URL = "ui://h3h6a5f0j7u3b8d";

		public static UI_CampBtn CreateInstance()
		{
			return (UI_CampBtn)FairyGUI.UIPackage.CreateObject("UI_Public", "CampBtn");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_campCtr = GetControllerAt(1);
		}
	}
}
