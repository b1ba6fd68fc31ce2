/*
 * Window wrapper that binds a show-type controller, four bar components, a left and a right button
 * for each bar, a points text and three action buttons. The fields follow a fixed pattern in
 * earth, water, fire, wind order: bars at children 13 to 16, left buttons at 17 to 20 and right
 * buttons at 21 to 24. Position i in one group therefore lines up with position i in the others.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_RoleNatureWindow : GComponent
    {
        public Controller m_showType;
        public GButton m_bg;
        public GComponent m_bar_earth;
        public GComponent m_bar_water;
        public GComponent m_bar_fire;
        public GComponent m_bar_wind;
        public GButton m_btn_earth_l;
        public GButton m_btn_water_l;
        public GButton m_btn_fire_l;
        public GButton m_btn_wind_l;
        public GButton m_btn_earth_r;
        public GButton m_btn_water_r;
        public GButton m_btn_fire_r;
        public GButton m_btn_wind_r;
        public GTextField m_txt_point;
        public GButton m_sureButton;
        public GButton m_unlock;
        public GButton m_needItem;
        public const string URL = "ui://qqe8rdvlm68gba6";

        public static UI_RoleNatureWindow CreateInstance()
        {
            return (UI_RoleNatureWindow)UIPackage.CreateObject("UI_RoleAttributes", "RoleNatureWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_showType = GetControllerAt(0);
            m_bg = (GButton)GetChildAt(0);
            m_bar_earth = (GComponent)GetChildAt(13);
            m_bar_water = (GComponent)GetChildAt(14);
            m_bar_fire = (GComponent)GetChildAt(15);
            m_bar_wind = (GComponent)GetChildAt(16);
            m_btn_earth_l = (GButton)GetChildAt(17);
            m_btn_water_l = (GButton)GetChildAt(18);
            m_btn_fire_l = (GButton)GetChildAt(19);
            m_btn_wind_l = (GButton)GetChildAt(20);
            m_btn_earth_r = (GButton)GetChildAt(21);
            m_btn_water_r = (GButton)GetChildAt(22);
            m_btn_fire_r = (GButton)GetChildAt(23);
            m_btn_wind_r = (GButton)GetChildAt(24);
            // Children 1 to 12 and 25 are skipped. Inserting or removing a child in the layout
            // shifts every later index and breaks these casts.
            m_txt_point = (GTextField)GetChildAt(26);
            m_sureButton = (GButton)GetChildAt(27);
            m_unlock = (GButton)GetChildAt(28);
            m_needItem = (GButton)GetChildAt(29);
        }
    }
}
