/*
 * Binds a setting row of two toggles, three popup buttons and two parameter items to typed fields.
 * Each is looked up by child index once the base class has built the component from its package
 * data.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_BloodSettingItem : GComponent
	{
		public UI_SettingToggle m_toggle1;
		public UI_SettingToggle m_toggle2;
		public UI_SettingPopupBtn m_popup11;
		public UI_SettingPopupBtn m_popup12;
		public UI_SettingPopupBtn m_popup21;
		public UI_ParamSettingItem m_param2;
		public UI_ParamSettingItem m_param1;
		public const string URL = "ui://xgfzhdhxy8qh26";

		public static UI_BloodSettingItem CreateInstance()
		{
			return (UI_BloodSettingItem)UIPackage.CreateObject("UI_SystemSetting", "BloodSettingItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_toggle1 = (UI_SettingToggle)GetChildAt(2);
			m_toggle2 = (UI_SettingToggle)GetChildAt(4);
			m_popup11 = (UI_SettingPopupBtn)GetChildAt(5);
			m_popup12 = (UI_SettingPopupBtn)GetChildAt(6);
			m_popup21 = (UI_SettingPopupBtn)GetChildAt(7);
			// Index 8 goes to m_param2 and index 9 to m_param1, so the field number does not
			// follow child order.
			m_param2 = (UI_ParamSettingItem)GetChildAt(8);
			m_param1 = (UI_ParamSettingItem)GetChildAt(9);
		}
	}
}
