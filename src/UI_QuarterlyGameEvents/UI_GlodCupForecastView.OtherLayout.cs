/*
 * Exposes the single list of the forecast view, found at child index 7 after FairyGUI constructs
 * the component from its package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupForecastView : GComponent
    {
        public GList m_champoinItemList;
        public const string URL = "ui://qfwrcxi9mn3g7m";

        public static UI_GlodCupForecastView CreateInstance()
        {
            return (UI_GlodCupForecastView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupForecastView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 6 have no field, so moving the list to another position breaks this
            // lookup.
            m_champoinItemList = (GList)GetChildAt(7);
        }
    }
}
