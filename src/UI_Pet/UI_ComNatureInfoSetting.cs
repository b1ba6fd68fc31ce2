/*
 * Gives typed access to a UI_Pet panel with four parallel rows, earth, water, fire and wind, each
 * made of a text field, a bar component and a left and a right button. ConstructFromXML lets the
 * base class build the children from XML, then binds them purely by display-list index. The fields
 * are valid only after construction and only while the child order in the package matches these
 * indices.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
	public class UI_ComNatureInfoSetting : GComponent
	{
		public GTextField m_txt_earth;
		public GTextField m_txt_water;
		public GTextField m_txt_fire;
		public GTextField m_txt_wind;
		public GComponent m_bar_earth;
		public GComponent m_bar_water;
		public GComponent m_bar_fire;
		public GComponent m_bar_wind;
		public GButton m_btn_earth_l;
		public GButton m_btn_earth_r;
		public GButton m_btn_water_l;
		public GButton m_btn_water_r;
		public GButton m_btn_fire_l;
		public GButton m_btn_fire_r;
		public GButton m_btn_wind_l;
		public GButton m_btn_wind_r;

		public const string URL = "ui://cgim7o6cj2l3kh";

		public static UI_ComNatureInfoSetting CreateInstance()
		{
			return (UI_ComNatureInfoSetting)UIPackage.CreateObject("UI_Pet", "ComNatureInfoSetting");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 1 to 4 are skipped, so the texts sit at 0 and then at 5 to 7.
			m_txt_earth = (GTextField)GetChildAt(0);
			m_txt_water = (GTextField)GetChildAt(5);
			m_txt_fire = (GTextField)GetChildAt(6);
			m_txt_wind = (GTextField)GetChildAt(7);
			// The bars take indices 8 to 11, in the same element order as the texts.
			m_bar_earth = (GComponent)GetChildAt(8);
			m_bar_water = (GComponent)GetChildAt(9);
			m_bar_fire = (GComponent)GetChildAt(10);
			m_bar_wind = (GComponent)GetChildAt(11);
			// The buttons come in left/right pairs at 12 to 19; fire's pair, for example, is 16
			// and 17.
			m_btn_earth_l = (GButton)GetChildAt(12);
			m_btn_earth_r = (GButton)GetChildAt(13);
			m_btn_water_l = (GButton)GetChildAt(14);
			m_btn_water_r = (GButton)GetChildAt(15);
			m_btn_fire_l = (GButton)GetChildAt(16);
			m_btn_fire_r = (GButton)GetChildAt(17);
			m_btn_wind_l = (GButton)GetChildAt(18);
			m_btn_wind_r = (GButton)GetChildAt(19);
		}
	}
}
