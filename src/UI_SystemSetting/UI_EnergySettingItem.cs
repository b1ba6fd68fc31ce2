/*
 * Exposes the toggle at child index 2 and the parameter item at index 3 of the EnergySettingItem
 * component; a child of another type at either index makes the cast throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_EnergySettingItem : GComponent
	{
		public UI_SettingToggle m_toggle1;
		public UI_ParamSettingItem m_param1;
		public const string URL = "ui://xgfzhdhxy8qh28";

		public static UI_EnergySettingItem CreateInstance()
		{
			return (UI_EnergySettingItem)UIPackage.CreateObject("UI_SystemSetting", "EnergySettingItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_toggle1 = (UI_SettingToggle)GetChildAt(2);
			m_param1 = (UI_ParamSettingItem)GetChildAt(3);
		}
	}
}
