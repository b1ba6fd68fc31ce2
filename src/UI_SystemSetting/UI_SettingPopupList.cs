/*
 * Wraps the SettingPopupList component and exposes the list at child index 1; the child at index 0
 * gets no field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_SettingPopupList : GComponent
	{
		public GList m_list;
		public const string URL = "ui://xgfzhdhxh44q1b";

		public static UI_SettingPopupList CreateInstance()
		{
			return (UI_SettingPopupList)UIPackage.CreateObject("UI_SystemSetting", "SettingPopupList");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list = (GList)GetChildAt(1);
		}
	}
}
