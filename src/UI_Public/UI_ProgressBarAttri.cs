/*
 * Progress bar subclass that runs GProgressBar's own XML setup, then caches three controllers and
 * the background image at child 0.
 */
namespace UI_Public
{
	public class UI_ProgressBarAttri : FairyGUI.GProgressBar
	{
		public FairyGUI.Controller m_textCtr;
		public FairyGUI.Controller m_ctrl_color;
		public FairyGUI.Controller m_fontColor;
		public FairyGUI.GImage m_bg;
		public const string URL = "ui://h3h6a5f0m68gbl5";

		public static UI_ProgressBarAttri CreateInstance()
		{
			return (UI_ProgressBarAttri)FairyGUI.UIPackage.CreateObject("UI_Public", "ProgressBarAttri");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call must come first, because it creates the controllers and children that
			// the lookups below read.
			base.ConstructFromXML(xml);

			m_textCtr = GetControllerAt(0);
			m_ctrl_color = GetControllerAt(1);
			m_fontColor = GetControllerAt(2);
			m_bg = (FairyGUI.GImage)GetChildAt(0);
		}
	}
}
