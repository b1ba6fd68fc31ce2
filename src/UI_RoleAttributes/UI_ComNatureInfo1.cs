/*
 * Binds the ComNatureInfo1 panel's four bars, earth, water, fire and wind, at children 9 to 12;
 * children 0 to 8 are left unbound. The bars are typed as plain GComponent, so callers get no
 * GProgressBar members through these fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_RoleAttributes
{
    public class UI_ComNatureInfo1 : GComponent
    {
        public GComponent m_bar_earth;
        public GComponent m_bar_water;
        public GComponent m_bar_fire;
        public GComponent m_bar_wind;
        public const string URL = "ui://qqe8rdvlwky8b8e";

        public static UI_ComNatureInfo1 CreateInstance()
        {
            return (UI_ComNatureInfo1)UIPackage.CreateObject("UI_RoleAttributes", "ComNatureInfo1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bar_earth = (GComponent)GetChildAt(9);
            m_bar_water = (GComponent)GetChildAt(10);
            m_bar_fire = (GComponent)GetChildAt(11);
            m_bar_wind = (GComponent)GetChildAt(12);
        }
    }
}
