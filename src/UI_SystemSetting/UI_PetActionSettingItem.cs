/*
 * Binds the PetActionSettingItem row to two toggles and two popup buttons at child indices 2, 3, 5
 * and 6, leaving children 0, 1 and 4 without a field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_PetActionSettingItem : GComponent
	{
		public UI_SettingToggle m_toggle1;
		public UI_SettingPopupBtn m_popup11;
		public UI_SettingToggle m_toggle2;
		public UI_SettingPopupBtn m_popup21;
		public const string URL = "ui://xgfzhdhxy8qh25";

		public static UI_PetActionSettingItem CreateInstance()
		{
			return (UI_PetActionSettingItem)UIPackage.CreateObject("UI_SystemSetting", "PetActionSettingItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_toggle1 = (UI_SettingToggle)GetChildAt(2);
			m_popup11 = (UI_SettingPopupBtn)GetChildAt(3);
			m_toggle2 = (UI_SettingToggle)GetChildAt(5);
			m_popup21 = (UI_SettingPopupBtn)GetChildAt(6);
		}
	}
}
