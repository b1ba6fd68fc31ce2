/*
 * Binds the guardBeastButton from the UI_Family package and caches only the loader at child 4,
 * leaving children 0 to 3 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_guardBeastButton : GButton
	{
		public GLoader m_redPoint;
		public const string URL = "ui://afk6ipzjcaaub6";

		public static UI_guardBeastButton CreateInstance()
		{
			return (UI_guardBeastButton)UIPackage.CreateObject("UI_Family", "guardBeastButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_redPoint = (GLoader)GetChildAt(4);
		}
	}
}
