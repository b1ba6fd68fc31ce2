/*
 * Binds the PracticeView item: two controllers, attribute and upgrade-material lists, a
 * success-rate text, upgrade buttons, a star list and two schedule bar children. UI_PracticeWindow
 * places it as child 16, so its fields are filled while that window is being constructed.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
	public class UI_PracticeView : GComponent
	{
		public Controller m_isMaterials;
		public Controller m_isBreakthrough;
		public GList m_attriList;
		public GList m_attriSelectList;
		public GTextField m_successRate;
		public GList m_upgradeMaterList;
		public GList m_upgradeMaterListTwo;
		public GButton m_resourceExp;
		public GButton m_theKeyToUpgradeButton;
		public GButton m_upgradeButton;
		public GList m_starList;
		public UI_cnt_bar_wind m_levelScheduleButton_test;
		public UI_scheduleBarButton m_levelScheduleButton;

		public const string URL = "ui://qqe8rdvlumic5m";

		public static UI_PracticeView CreateInstance()
		{
			return (UI_PracticeView)UIPackage.CreateObject("UI_RoleAttributes", "PracticeView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are indexed separately from children, so controller 0 and child 0 are
			// different objects.
			m_isMaterials = GetControllerAt(0);
			m_isBreakthrough = GetControllerAt(1);
			m_attriList = (GList)GetChildAt(2);
			m_attriSelectList = (GList)GetChildAt(3);
			m_successRate = (GTextField)GetChildAt(7);
			m_upgradeMaterList = (GList)GetChildAt(8);
			m_upgradeMaterListTwo = (GList)GetChildAt(9);
			m_resourceExp = (GButton)GetChildAt(10);
			m_theKeyToUpgradeButton = (GButton)GetChildAt(11);
			m_upgradeButton = (GButton)GetChildAt(12);
			m_starList = (GList)GetChildAt(13);
			// Children 16 and 17 are cast to package types registered by UI_RoleAttributesBinder;
			// without that registration these casts throw InvalidCastException.
			m_levelScheduleButton_test = (UI_cnt_bar_wind)GetChildAt(16);
			m_levelScheduleButton = (UI_scheduleBarButton)GetChildAt(17);
		}
	}
}
