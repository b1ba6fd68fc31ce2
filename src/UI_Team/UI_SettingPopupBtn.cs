/*
 * Has the same shape as the UI_SystemSetting combo box of this name but is bound to a UI_Team
 * package item; it keeps controller 1 as m_showCtrl.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Team
{
	public class UI_SettingPopupBtn : GComboBox
	{
		public Controller m_showCtrl;
		public const string URL = "ui://fna1qsu2ucs9zm";

		public static UI_SettingPopupBtn CreateInstance()
		{
			return (UI_SettingPopupBtn)UIPackage.CreateObject("UI_Team", "SettingPopupBtn");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_showCtrl = GetControllerAt(1);
		}
	}
}
