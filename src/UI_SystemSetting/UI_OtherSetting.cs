/*
 * Binds the OtherSetting panel's five toggles, one popup button and three parameter items to
 * fields. Each is taken from a fixed child index after the base class constructs the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_OtherSetting : GComponent
	{
		public UI_SettingToggle m_toggle1;
		public UI_SettingToggle m_toggle2;
		public UI_ParamSettingItem m_param1;
		public UI_SettingToggle m_toggle3;
		public UI_SettingPopupBtn m_popup11;
		public UI_SettingToggle m_toggle4;
		public UI_SettingToggle m_toggle5;
		public UI_ParamSettingItem m_param2;
		public UI_ParamSettingItem m_param3;
		public const string URL = "ui://xgfzhdhxh44q1j";

		public static UI_OtherSetting CreateInstance()
		{
			return (UI_OtherSetting)UIPackage.CreateObject("UI_SystemSetting", "OtherSetting");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices 0, 1, 3, 6, 9 and 11 have no field, and any change to the child order in the
			// package shifts all of these lookups.
			m_toggle1 = (UI_SettingToggle)GetChildAt(2);
			m_toggle2 = (UI_SettingToggle)GetChildAt(4);
			m_param1 = (UI_ParamSettingItem)GetChildAt(5);
			m_toggle3 = (UI_SettingToggle)GetChildAt(7);
			m_popup11 = (UI_SettingPopupBtn)GetChildAt(8);
			m_toggle4 = (UI_SettingToggle)GetChildAt(10);
			m_toggle5 = (UI_SettingToggle)GetChildAt(12);
			m_param2 = (UI_ParamSettingItem)GetChildAt(13);
			m_param3 = (UI_ParamSettingItem)GetChildAt(14);
		}
	}
}
