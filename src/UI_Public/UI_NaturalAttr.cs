/*
 * Gives typed access to the NaturalAttr component: once FairyGUI builds it from XML, its first
 * controller is cached in m_type for callers to switch.
 */
namespace UI_Public
{
	public class UI_NaturalAttr : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_type;
		public const string URL = "ui://h3h6a5f0wa0ibn8";

		public static UI_NaturalAttr CreateInstance()
		{
			return (UI_NaturalAttr)FairyGUI.UIPackage.CreateObject("UI_Public", "NaturalAttr");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_type = GetControllerAt(0);
		}
	}
}
