/*
 * Binds the guardProgressBarAttri progress bar from the UI_Family package, caching only the image
 * at child 0. UI_guardAttriItem embeds one of these as its progress child.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardProgressBarAttri : GProgressBar
	{
		public GImage m_bg;
		public const string URL = "ui://afk6ipzjinwefs";

		public static UI_guardProgressBarAttri CreateInstance()
		{
			return (UI_guardProgressBarAttri)UIPackage.CreateObject("UI_Family", "guardProgressBarAttri");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GImage)GetChildAt(0);
		}
	}
}
