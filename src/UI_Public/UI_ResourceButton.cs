/*
 * Button wrapper that caches a color controller, a font-size controller and the background loader
 * at child 0, all read after the base builds the button from XML.
 */
namespace UI_Public
{
	public class UI_ResourceButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_colorCon;
		public FairyGUI.Controller m_fontSize;
		public FairyGUI.GLoader m_bg;
		public const string URL = "ui://h3h6a5f0rpj4ie";

		public static UI_ResourceButton CreateInstance()
		{
			return (UI_ResourceButton)FairyGUI.UIPackage.CreateObject("UI_Public", "ResourceButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_colorCon = GetControllerAt(0);
			m_fontSize = GetControllerAt(1);
			m_bg = (FairyGUI.GLoader)GetChildAt(0);
		}
	}
}
