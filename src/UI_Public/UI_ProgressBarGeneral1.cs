/*
 * Progress bar subclass that caches a text controller and the background loader at child 0 once
 * the base has constructed it from XML.
 */
namespace UI_Public
{
	public class UI_ProgressBarGeneral1 : FairyGUI.GProgressBar
	{
		public FairyGUI.Controller m_textCtr;
		public FairyGUI.GLoader m_bg;
		public const string URL = "ui://h3h6a5f0lpd6b7r";

		public static UI_ProgressBarGeneral1 CreateInstance()
		{
			return (UI_ProgressBarGeneral1)FairyGUI.UIPackage.CreateObject("UI_Public", "ProgressBarGeneral1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_textCtr = GetControllerAt(0);
			m_bg = (FairyGUI.GLoader)GetChildAt(0);
		}
	}
}
