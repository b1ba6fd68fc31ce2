/*
 * Binds the NatureAttrisWindow package item to typed fields for two parallel panels, one prefixed
 * att and one prefixed def. Each panel has four element rows, each made of a left button, a bar
 * component and a right button, plus two icon loaders with captions and a total text field; a
 * result text and an OK button complete the window. CreateInstance builds it from the package, and
 * the framework then calls ConstructFromXML, which finds every widget by its position in the child
 * list. Children at skipped indices stay unbound and can be reached only through the base class.
 */
using UnityEngine;
using FairyGUI;

namespace UI_RoleAttributes
{
	public class UI_NatureAttrisWindow : GComponent
	{
		public GButton m_Bg;
		public GTextField m_txt_result;
		public GTextField m_txt_result_title;
		public GLoader m_att_icon_1;
		public GTextField m_att_txt_icon_1;
		public GLoader m_att_icon_2;
		public GTextField m_att_txt_icon_2;
		public GButton m_att_btn_earth_l;
		public GComponent m_att_bar_earth;
		public GButton m_att_btn_earth_r;
		public GButton m_att_btn_water_l;
		public GComponent m_att_bar_water;
		public GButton m_att_btn_water_r;
		public GButton m_att_btn_fire_l;
		public GComponent m_att_bar_fire;
		public GButton m_att_btn_fire_r;
		public GButton m_att_btn_wind_l;
		public GComponent m_att_bar_wind;
		public GButton m_att_btn_wind_r;
		public GTextField m_att_txt_total;
		public GButton m_def_btn_earth_l;
		public GComponent m_def_bar_earth;
		public GButton m_def_btn_earth_r;
		public GButton m_def_btn_water_l;
		public GComponent m_def_bar_water;
		public GButton m_def_btn_water_r;
		public GComponent m_def_bar_fire;
		public GButton m_def_btn_fire_l;
		public GButton m_def_btn_fire_r;
		public GButton m_def_btn_wind_l;
		public GComponent m_def_bar_wind;
		public GButton m_def_btn_wind_r;
		public GLoader m_def_icon_1;
		public GTextField m_def_txt_icon_1;
		public GLoader m_def_icon_2;
		public GTextField m_def_txt_icon_2;
		public GTextField m_def_txt_total;
		public GButton m_btn_ok;

		public const string URL = "ui://qqe8rdvlucs942";

		public static UI_NatureAttrisWindow CreateInstance()
		{
			return (UI_NatureAttrisWindow)UIPackage.CreateObject("UI_RoleAttributes", "NatureAttrisWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call must run first, because it creates the child list and controllers that
			// every GetChildAt below reads from.
			base.ConstructFromXML(xml);

			m_Bg = (GButton)GetChildAt(0);
			m_txt_result = (GTextField)GetChildAt(10);
			m_txt_result_title = (GTextField)GetChildAt(11);
			m_att_icon_1 = (GLoader)GetChildAt(24);
			m_att_txt_icon_1 = (GTextField)GetChildAt(25);
			m_att_icon_2 = (GLoader)GetChildAt(26);
			m_att_txt_icon_2 = (GTextField)GetChildAt(27);
			// Attack rows start five children apart: earth is at 28 to 30, water at 33 to 35, fire
			// at 38 to 40 and wind at 43 to 45, and the two indices between rows stay unbound.
			m_att_btn_earth_l = (GButton)GetChildAt(28);
			m_att_bar_earth = (GComponent)GetChildAt(29);
			m_att_btn_earth_r = (GButton)GetChildAt(30);
			m_att_btn_water_l = (GButton)GetChildAt(33);
			m_att_bar_water = (GComponent)GetChildAt(34);
			m_att_btn_water_r = (GButton)GetChildAt(35);
			m_att_btn_fire_l = (GButton)GetChildAt(38);
			m_att_bar_fire = (GComponent)GetChildAt(39);
			m_att_btn_fire_r = (GButton)GetChildAt(40);
			m_att_btn_wind_l = (GButton)GetChildAt(43);
			m_att_bar_wind = (GComponent)GetChildAt(44);
			m_att_btn_wind_r = (GButton)GetChildAt(45);
			m_att_txt_total = (GTextField)GetChildAt(50);
			m_def_btn_earth_l = (GButton)GetChildAt(52);
			m_def_bar_earth = (GComponent)GetChildAt(53);
			m_def_btn_earth_r = (GButton)GetChildAt(54);
			m_def_btn_water_l = (GButton)GetChildAt(57);
			m_def_bar_water = (GComponent)GetChildAt(58);
			m_def_btn_water_r = (GButton)GetChildAt(59);
			// In the defence fire row the bar comes before its buttons, at 62 against 65 and 66,
			// so this row does not follow the left, bar, right order of the other rows.
			m_def_bar_fire = (GComponent)GetChildAt(62);
			m_def_btn_fire_l = (GButton)GetChildAt(65);
			m_def_btn_fire_r = (GButton)GetChildAt(66);
			m_def_btn_wind_l = (GButton)GetChildAt(67);
			m_def_bar_wind = (GComponent)GetChildAt(68);
			m_def_btn_wind_r = (GButton)GetChildAt(69);
			m_def_icon_1 = (GLoader)GetChildAt(74);
			m_def_txt_icon_1 = (GTextField)GetChildAt(75);
			m_def_icon_2 = (GLoader)GetChildAt(76);
			m_def_txt_icon_2 = (GTextField)GetChildAt(77);
			m_def_txt_total = (GTextField)GetChildAt(78);
			m_btn_ok = (GButton)GetChildAt(79);
		}
	}
}
