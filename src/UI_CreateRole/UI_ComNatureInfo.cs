/*
 * Wraps the ComNatureInfo component: four bar components for earth, water, fire and wind, a left
 * and a right button for each, and a points text field. After the base class has built the
 * children, ConstructFromXML stores them in fields by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_ComNatureInfo : GComponent
    {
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
        public GTextField m_txt_nature_point;
        public const string URL = "ui://vs0o8m36hnd0a";

        public static UI_ComNatureInfo CreateInstance()
        {
            return (UI_ComNatureInfo)UIPackage.CreateObject("UI_CreateRole", "ComNatureInfo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Bars take indices 8 to 11 in earth, water, fire, wind order. The buttons follow at
            // 12 to 19 in the same order, left before right. Indices 0 to 7, 20 and 21 are not
            // bound.
            m_bar_earth = (GComponent)GetChildAt(8);
            m_bar_water = (GComponent)GetChildAt(9);
            m_bar_fire = (GComponent)GetChildAt(10);
            m_bar_wind = (GComponent)GetChildAt(11);
            m_btn_earth_l = (GButton)GetChildAt(12);
            m_btn_earth_r = (GButton)GetChildAt(13);
            m_btn_water_l = (GButton)GetChildAt(14);
            m_btn_water_r = (GButton)GetChildAt(15);
            m_btn_fire_l = (GButton)GetChildAt(16);
            m_btn_fire_r = (GButton)GetChildAt(17);
            m_btn_wind_l = (GButton)GetChildAt(18);
            m_btn_wind_r = (GButton)GetChildAt(19);
            m_txt_nature_point = (GTextField)GetChildAt(22);
        }
    }
}
