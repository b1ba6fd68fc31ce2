/*
 * Binds ComNatureInfoSetting: four bars, one per element, and a left and a right button for each
 * are read by index into fields when ConstructFromXML runs. The bars are typed as plain
 * GComponent, so anything beyond the base component API needs a further cast or a child lookup.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the ComNatureInfoSetting component of UI_Bag.
    /// </summary>
    public class UI_ComNatureInfoSetting : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_bar_earth;
        public FairyGUI.GComponent m_bar_fire;
        public FairyGUI.GComponent m_bar_water;
        public FairyGUI.GComponent m_bar_wind;
        public FairyGUI.GButton m_btn_earth_l;
        public FairyGUI.GButton m_btn_earth_r;
        public FairyGUI.GButton m_btn_fire_l;
        public FairyGUI.GButton m_btn_fire_r;
        public FairyGUI.GButton m_btn_water_l;
        public FairyGUI.GButton m_btn_water_r;
        public FairyGUI.GButton m_btn_wind_l;
        public FairyGUI.GButton m_btn_wind_r;
        public const string URL = "ui://5iorjarhnlfgv";

        public static UI_ComNatureInfoSetting CreateInstance()
        {
            return (UI_ComNatureInfoSetting)FairyGUI.UIPackage.CreateObject("UI_Bag", "ComNatureInfoSetting");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Bars occupy children 0 to 3 in the order earth, fire, water, wind.
            m_bar_earth = (FairyGUI.GComponent)GetChildAt(0);
            m_bar_fire = (FairyGUI.GComponent)GetChildAt(1);
            m_bar_water = (FairyGUI.GComponent)GetChildAt(2);
            m_bar_wind = (FairyGUI.GComponent)GetChildAt(3);
            // Buttons follow at 4 to 11 as left/right pairs in that same element order, so for
            // element k the pair sits at 4 + 2k and 5 + 2k; for water (k = 2) that is 8 and 9.
            m_btn_earth_l = (FairyGUI.GButton)GetChildAt(4);
            m_btn_earth_r = (FairyGUI.GButton)GetChildAt(5);
            m_btn_fire_l = (FairyGUI.GButton)GetChildAt(6);
            m_btn_fire_r = (FairyGUI.GButton)GetChildAt(7);
            m_btn_water_l = (FairyGUI.GButton)GetChildAt(8);
            m_btn_water_r = (FairyGUI.GButton)GetChildAt(9);
            m_btn_wind_l = (FairyGUI.GButton)GetChildAt(10);
            m_btn_wind_r = (FairyGUI.GButton)GetChildAt(11);
        }
    }
}
