/*
 * Binds the guardSumPro progress bar from the UI_Family package and caches the text at child 2.
 * UI_guardSumupAttriPro holds one as its bar.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardSumPro : GProgressBar
	{
		public GTextField m_value;
		public const string URL = "ui://afk6ipzjnxo9f4";

		public static UI_guardSumPro CreateInstance()
		{
			return (UI_guardSumPro)UIPackage.CreateObject("UI_Family", "guardSumPro");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_value = (GTextField)GetChildAt(2);
		}
	}
}
