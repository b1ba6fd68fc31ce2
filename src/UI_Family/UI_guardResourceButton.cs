/*
 * Binds the guardResourceButton from the UI_Family package, caching controller 0 and the loader at
 * child 0 once the base GButton has been built from XML.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardResourceButton : GButton
	{
		public Controller m_posCon;
		public GLoader m_bg;
		public const string URL = "ui://afk6ipzjfg4bg6";

		public static UI_guardResourceButton CreateInstance()
		{
			return (UI_guardResourceButton)UIPackage.CreateObject("UI_Family", "guardResourceButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_posCon = GetControllerAt(0);
			m_bg = (GLoader)GetChildAt(0);
		}
	}
}
