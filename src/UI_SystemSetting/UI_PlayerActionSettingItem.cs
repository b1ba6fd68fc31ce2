/*
 * Binds the PlayerActionSettingItem row to two toggles and six popup buttons, each read from a
 * fixed child index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_PlayerActionSettingItem : GComponent
	{
		public UI_SettingToggle m_toggle1;
		public UI_SettingPopupBtn m_popup11;
		public UI_SettingPopupBtn m_popup12;
		public UI_SettingPopupBtn m_popup13;
		public UI_SettingToggle m_toggle2;
		public UI_SettingPopupBtn m_popup21;
		public UI_SettingPopupBtn m_popup22;
		public UI_SettingPopupBtn m_popup23;
		public const string URL = "ui://xgfzhdhxy8qh24";

		public static UI_PlayerActionSettingItem CreateInstance()
		{
			return (UI_PlayerActionSettingItem)UIPackage.CreateObject("UI_SystemSetting", "PlayerActionSettingItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The popups whose names start with 1 sit at indices 3 to 5, right after m_toggle1,
			// and those starting with 2 sit at 8 to 10, after m_toggle2; index 6 has no field.
			m_toggle1 = (UI_SettingToggle)GetChildAt(2);
			m_popup11 = (UI_SettingPopupBtn)GetChildAt(3);
			m_popup12 = (UI_SettingPopupBtn)GetChildAt(4);
			m_popup13 = (UI_SettingPopupBtn)GetChildAt(5);
			m_toggle2 = (UI_SettingToggle)GetChildAt(7);
			m_popup21 = (UI_SettingPopupBtn)GetChildAt(8);
			m_popup22 = (UI_SettingPopupBtn)GetChildAt(9);
			m_popup23 = (UI_SettingPopupBtn)GetChildAt(10);
		}
	}
}
