/*
 * Typed button wrapper for Button2 that exposes its controller at index 1 as m_ctrl_counterDown.
 */
namespace UI_Activitys
{
	public class UI_Button2 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_ctrl_counterDown;
		public const string URL = "ui://br60o1wyoo4urb8l";

		public static UI_Button2 CreateInstance()
		{
			return (UI_Button2)FairyGUI.UIPackage.CreateObject("UI_Activitys", "Button2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is left unbound.
			m_ctrl_counterDown = GetControllerAt(1);
		}
	}
}
