/*
 * Exposes the ReviveSettingItem's toggles at child indices 2 and 4 and its popup buttons at 5 and
 * 6; unlike the player and pet rows, both toggles come before both popups.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_ReviveSettingItem : GComponent
	{
		public UI_SettingToggle m_toggle1;
		public UI_SettingToggle m_toggle2;
		public UI_SettingPopupBtn m_popup11;
		public UI_SettingPopupBtn m_popup21;
		public const string URL = "ui://xgfzhdhxy8qh27";

		public static UI_ReviveSettingItem CreateInstance()
		{
			return (UI_ReviveSettingItem)UIPackage.CreateObject("UI_SystemSetting", "ReviveSettingItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_toggle1 = (UI_SettingToggle)GetChildAt(2);
			m_toggle2 = (UI_SettingToggle)GetChildAt(4);
			m_popup11 = (UI_SettingPopupBtn)GetChildAt(5);
			m_popup21 = (UI_SettingPopupBtn)GetChildAt(6);
		}
	}
}
