/*
 * Boss entry button with two controllers, an icon loader, several texts, a pet head button and
 * four model containers. All are bound by fixed index after the base has built the children from
 * XML.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_CntWorldBossItem : GButton
	{
		public Controller m_ctrl_status;
		public Controller m_ctrl_num;
		public GLoader m_bg_icon;
		public GTextField m_txt_num;
		public GTextField m_txt_num_2;
		public GTextField m_txt_name;
		public GButton m_pet_head;
		public GComponent m_cnt_model1;
		public GComponent m_cnt_model2;
		public GComponent m_cnt_model3;
		public GComponent m_cnt_model4;
		public GTextField m_txt_time;
		public GTextField m_txt_desc;
		public const string URL = "ui://3wn4rxy8unvpn";

		public static UI_CntWorldBossItem CreateInstance()
		{
			return (UI_CntWorldBossItem)UIPackage.CreateObject("UI_WorldBoss","CntWorldBossItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// These are controllers 0 and 1, which are counted separately from the child indices
			// below.
			m_ctrl_status = GetControllerAt(0);
			m_ctrl_num = GetControllerAt(1);
			m_bg_icon = (GLoader)GetChildAt(0);
			// Children 1 to 3 have no field; the number texts start at index 4.
			m_txt_num = (GTextField)GetChildAt(4);
			m_txt_num_2 = (GTextField)GetChildAt(5);
			m_txt_name = (GTextField)GetChildAt(6);
			m_pet_head = (GButton)GetChildAt(7);
			// Four model slots at indices 8 to 11. They are typed only as GComponent, so any
			// component child passes the cast.
			m_cnt_model1 = (GComponent)GetChildAt(8);
			m_cnt_model2 = (GComponent)GetChildAt(9);
			m_cnt_model3 = (GComponent)GetChildAt(10);
			m_cnt_model4 = (GComponent)GetChildAt(11);
			// Indices 12 to 15, 17 and 18 are skipped around the time and description texts.
			m_txt_time = (GTextField)GetChildAt(16);
			m_txt_desc = (GTextField)GetChildAt(19);
		}
	}
}
