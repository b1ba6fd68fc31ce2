/*
 * Wraps the BattleSettingView package item so code can reach its page controller, page list, pet
 * and other setting panels and base settings list as typed fields. Each field is resolved by
 * controller or child position after the base class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
	public class UI_BattleSettingView : GComponent
	{
		public Controller m_pageCtrl;
		public GList m_pageList;
		public UI_PetSetting m_petSettingView;
		public UI_OtherSetting m_otherSettingView;
		public GList m_baseSettingList;
		public const string URL = "ui://xgfzhdhxh44q1h";

		public static UI_BattleSettingView CreateInstance()
		{
			return (UI_BattleSettingView)UIPackage.CreateObject("UI_SystemSetting", "BattleSettingView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_pageCtrl = GetControllerAt(0);
			m_pageList = (GList)GetChildAt(0);
			m_petSettingView = (UI_PetSetting)GetChildAt(2);
			m_otherSettingView = (UI_OtherSetting)GetChildAt(3);
			m_baseSettingList = (GList)GetChildAt(4);
		}
	}
}
