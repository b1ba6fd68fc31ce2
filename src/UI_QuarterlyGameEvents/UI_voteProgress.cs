/*
 * Progress bar whose first child, a background image, is exposed as m_bg. The base GProgressBar
 * construction runs first to set up the bar itself.
 */
using UI_Public;

namespace UI_QuarterlyGameEvents
{
	public class UI_voteProgress : FairyGUI.GProgressBar
	{
		public FairyGUI.GImage m_bg;
		public const string URL = "ui://qfwrcxi9zh3v7k";

		public static UI_voteProgress CreateInstance()
		{
			return (UI_voteProgress)FairyGUI.UIPackage.CreateObject("UI_QuarterlyGameEvents", "voteProgress");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (FairyGUI.GImage)GetChildAt(0);
		}
	}
}
