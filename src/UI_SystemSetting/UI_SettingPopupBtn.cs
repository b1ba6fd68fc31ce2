/*
 * A combo box subclass that keeps only its controller at index 1, as m_showCtrl; controller 0 gets
 * no field here.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_SettingPopupBtn : GComboBox
	{
		public Controller m_showCtrl;
		public const string URL = "ui://xgfzhdhxh44q17";

		public static UI_SettingPopupBtn CreateInstance()
		{
			return (UI_SettingPopupBtn)UIPackage.CreateObject("UI_SystemSetting", "SettingPopupBtn");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_showCtrl = GetControllerAt(1);
		}
	}
}
