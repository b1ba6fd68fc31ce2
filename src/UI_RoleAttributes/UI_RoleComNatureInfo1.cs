/*
 * Component wrapper that exposes the four bar children at indices 8 through 11 as earth, water,
 * fire and wind fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_RoleComNatureInfo1 : GComponent
    {
        public GComponent m_bar_earth;
        public GComponent m_bar_water;
        public GComponent m_bar_fire;
        public GComponent m_bar_wind;
        public const string URL = "ui://qqe8rdvlm68gb9z";

        public static UI_RoleComNatureInfo1 CreateInstance()
        {
            return (UI_RoleComNatureInfo1)UIPackage.CreateObject("UI_RoleAttributes", "RoleComNatureInfo1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 7 are left unbound. The bars are typed only as GComponent, so no
            // richer wrapper type is assumed for them here.
            m_bar_earth = (GComponent)GetChildAt(8);
            m_bar_water = (GComponent)GetChildAt(9);
            m_bar_fire = (GComponent)GetChildAt(10);
            m_bar_wind = (GComponent)GetChildAt(11);
        }
    }
}
