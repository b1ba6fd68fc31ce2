/*
 * Typed button wrapper for ChatUpButton, exposing its first controller as m_arrayCtrl.
 */
namespace UI_Activitys
{
	public class UI_ChatUpButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_arrayCtrl;
		public const string URL = "ui://br60o1wyv1r8rb9n";

		public static UI_ChatUpButton CreateInstance()
		{
			return (UI_ChatUpButton)FairyGUI.UIPackage.CreateObject("UI_Activitys", "ChatUpButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_arrayCtrl = GetControllerAt(0);
		}
	}
}
