/*
 * Binds the manorEntryItemButton from the UI_Family package and caches the image at child 1,
 * leaving child 0 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Family
{
	public class UI_manorEntryItemButton : GButton
	{
		public GImage m_bg;
		public const string URL = "ui://afk6ipzjjbu73a";

		public static UI_manorEntryItemButton CreateInstance()
		{
			return (UI_manorEntryItemButton)UIPackage.CreateObject("UI_Family", "manorEntryItemButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GImage)GetChildAt(1);
		}
	}
}
