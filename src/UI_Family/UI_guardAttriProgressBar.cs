/*
 * Binds the guardAttriProgressBar from the UI_Family package, caching its first controller and the
 * text field at child 1 once the base GProgressBar has been built from XML.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardAttriProgressBar : GProgressBar
	{
		public Controller m_isLockCon;
		public GTextField m_value;
		public const string URL = "ui://afk6ipzjcaaubn";

		public static UI_guardAttriProgressBar CreateInstance()
		{
			return (UI_guardAttriProgressBar)UIPackage.CreateObject("UI_Family", "guardAttriProgressBar");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isLockCon = GetControllerAt(0);
			m_value = (GTextField)GetChildAt(1);
		}
	}
}
