/*
 * Wraps a FairyGUI component with two controllers and two children, a text field and a progress
 * bar, all bound by index from 0 after the base construction pass, so callers can switch pages and
 * set the bar.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAttriForecastNewItem : GComponent
    {
        public Controller m_isBurstCon;
        public Controller m_attriNameCon;
        public GTextField m_attriName;
        public GProgressBar m_attriPro;

        public const string URL = "ui://cgim7o6ccc39bep";

        public static UI_petAttriForecastNewItem CreateInstance()
        {
            return (UI_petAttriForecastNewItem)UIPackage.CreateObject("UI_Pet", "petAttriForecastNewItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isBurstCon = GetControllerAt(0);
            m_attriNameCon = GetControllerAt(1);
            m_attriName = (GTextField)GetChildAt(0);
            m_attriPro = (GProgressBar)GetChildAt(1);
        }
    }
}
