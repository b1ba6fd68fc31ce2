/*
 * Typed wrapper for the BalloonItem component of UI_Activitys, exposing its first controller as
 * m_ctrl_color once the component is built.
 */
namespace UI_Activitys
{
	public class UI_BalloonItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_ctrl_color;
		public const string URL = "ui://br60o1wyv1r8rb90";

		public static UI_BalloonItem CreateInstance()
		{
			return (UI_BalloonItem)FairyGUI.UIPackage.CreateObject("UI_Activitys", "BalloonItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Throws if the item has no controllers.
			m_ctrl_color = GetControllerAt(0);
		}
	}
}
