/*
 * Exposes two toggles and a parameter item of the PetSetting panel, taken from child indices 4, 6
 * and 7 once the base class has created the children; children 0 to 3 and 5 get no field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_PetSetting : GComponent
	{
		public UI_SettingToggle m_toggle1;
		public UI_SettingToggle m_toggle2;
		public UI_ParamSettingItem m_param1;
		public const string URL = "ui://xgfzhdhxh44q1i";

		public static UI_PetSetting CreateInstance()
		{
			return (UI_PetSetting)UIPackage.CreateObject("UI_SystemSetting", "PetSetting");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_toggle1 = (UI_SettingToggle)GetChildAt(4);
			m_toggle2 = (UI_SettingToggle)GetChildAt(6);
			m_param1 = (UI_ParamSettingItem)GetChildAt(7);
		}
	}
}
