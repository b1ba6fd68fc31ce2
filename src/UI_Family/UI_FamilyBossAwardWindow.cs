/*
 * A typed wrapper for the boss award window, holding its background button, resource component,
 * allocation button, three lists and two text fields. All are base FairyGUI types, fetched by
 * position once the base class has built the children.
 */
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyBossAwardWindow : GComponent
	{
		public GButton m_bg;
		public GComponent m_cnt_resource;
		public GButton m_btn_allocation;
		public GTextField m_txt_desc;
		public GList m_list_auction;
		public GList m_list_prices;
		public GList m_list_rewards;
		public GTextField m_txt_time;
		public const string URL = "ui://afk6ipzjqg849g";

		public static UI_FamilyBossAwardWindow CreateInstance()
		{
			return (UI_FamilyBossAwardWindow)UIPackage.CreateObject("UI_Family", "FamilyBossAwardWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			// Children 2 to 8, 10 and 15 get no field, so this jump from 1 to 9 has to match the
			// package layout exactly.
			m_btn_allocation = (GButton)GetChildAt(9);
			m_txt_desc = (GTextField)GetChildAt(11);
			m_list_auction = (GList)GetChildAt(12);
			m_list_prices = (GList)GetChildAt(13);
			m_list_rewards = (GList)GetChildAt(14);
			m_txt_time = (GTextField)GetChildAt(16);
		}
	}
}
