/*
 * The UI_Team counterpart of the settings popup list, exposing only the list at child index 1 of
 * its own package item.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Team
{
	public class UI_SettingPopupList : GComponent
	{
		public GList m_list;
		public const string URL = "ui://fna1qsu2ucs9zn";

		public static UI_SettingPopupList CreateInstance()
		{
			return (UI_SettingPopupList)UIPackage.CreateObject("UI_Team", "SettingPopupList");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list = (GList)GetChildAt(1);
		}
	}
}
