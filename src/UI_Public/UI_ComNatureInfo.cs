/*
 * Binds ComNatureInfo's four nested bar components at children 8 to 11, each cast to its own
 * package type. Children 0 to 7 and all controllers are left unbound.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_ComNatureInfo : FairyGUI.GComponent
	{
		public UI_cnt_bar_earth m_bar_earth;
		public UI_cnt_bar_water m_bar_water;
		public UI_cnt_bar_fire m_bar_fire;
		public UI_cnt_bar_wind m_bar_wind;
		public const string URL = "ui://h3h6a5f0heo4ir";

		public static UI_ComNatureInfo CreateInstance()
		{
			return (UI_ComNatureInfo)FairyGUI.UIPackage.CreateObject("UI_Public", "ComNatureInfo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bar_earth = (UI_cnt_bar_earth)GetChildAt(8);
			m_bar_water = (UI_cnt_bar_water)GetChildAt(9);
			m_bar_fire = (UI_cnt_bar_fire)GetChildAt(10);
			m_bar_wind = (UI_cnt_bar_wind)GetChildAt(11);
		}
	}
}
