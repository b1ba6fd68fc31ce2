/*
 * Extends a label with its m_delBtn and m_addBtn buttons, found at child indices 2 and 3 once the
 * base label has been built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_ParamSettingItem : GLabel
	{
		public GButton m_delBtn;
		public GButton m_addBtn;
		public const string URL = "ui://xgfzhdhxh44q18";

		public static UI_ParamSettingItem CreateInstance()
		{
			return (UI_ParamSettingItem)UIPackage.CreateObject("UI_SystemSetting", "ParamSettingItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_delBtn = (GButton)GetChildAt(2);
			m_addBtn = (GButton)GetChildAt(3);
		}
	}
}
