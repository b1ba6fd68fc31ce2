/*
 * Wraps the detailed role-creation screen. It has a return loader and a go button; the same nature
 * bars, left/right buttons and points text fields as UI_ComNatureInfo; a name input with its
 * button; a 3D loader; and a list. ConstructFromXML stores each of these in a field by child index
 * after the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_CreateDetailedNewWindow : GComponent
    {
        public GLoader m_returnButton;
        public GButton m_goButton;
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
        public GTextInput m_txt_name;
        public GButton m_btn_name;
        public GLoader3D m_roleIcon;
        public GList m_headList;
        public const string URL = "ui://vs0o8m36kj0o3z";

        public static UI_CreateDetailedNewWindow CreateInstance()
        {
            return (UI_CreateDetailedNewWindow)UIPackage.CreateObject("UI_CreateRole", "CreateDetailedNewWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_returnButton = (GLoader)GetChildAt(2);
            m_goButton = (GButton)GetChildAt(7);
            // The nature block keeps UI_ComNatureInfo's layout shifted by 13. Bars are at 21 to 24
            // instead of 8 to 11, buttons at 25 to 32 instead of 12 to 19, and the points text at
            // 35 instead of 22.
            m_bar_earth = (GComponent)GetChildAt(21);
            m_bar_water = (GComponent)GetChildAt(22);
            m_bar_fire = (GComponent)GetChildAt(23);
            m_bar_wind = (GComponent)GetChildAt(24);
            m_btn_earth_l = (GButton)GetChildAt(25);
            m_btn_earth_r = (GButton)GetChildAt(26);
            m_btn_water_l = (GButton)GetChildAt(27);
            m_btn_water_r = (GButton)GetChildAt(28);
            m_btn_fire_l = (GButton)GetChildAt(29);
            m_btn_fire_r = (GButton)GetChildAt(30);
            m_btn_wind_l = (GButton)GetChildAt(31);
            m_btn_wind_r = (GButton)GetChildAt(32);
            m_txt_nature_point = (GTextField)GetChildAt(35);
            m_txt_name = (GTextInput)GetChildAt(37);
            m_btn_name = (GButton)GetChildAt(38);
            // The casts fail if child 39 is not a GLoader3D or child 41 is not a GList.
            m_roleIcon = (GLoader3D)GetChildAt(39);
            m_headList = (GList)GetChildAt(41);
        }
    }
}
