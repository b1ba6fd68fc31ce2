/*
 * Wraps a FairyGUI component with three controllers and two children, a text field and a progress
 * bar, bound by position starting at index 0 so callers can switch pages and set the bar value.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAptitudeNewItem : GComponent
    {
        public Controller m_isExplodeCon;
        public Controller m_widthCon;
        public Controller m_attriNameCon;
        public GTextField m_attriName;
        public GProgressBar m_attriPro;

        public const string URL = "ui://cgim7o6ccc39beo";

        public static UI_petAptitudeNewItem CreateInstance()
        {
            return (UI_petAptitudeNewItem)UIPackage.CreateObject("UI_Pet", "petAptitudeNewItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is used here, so all three indexes must match the editor's controller
            // order exactly.
            m_isExplodeCon = GetControllerAt(0);
            m_widthCon = GetControllerAt(1);
            m_attriNameCon = GetControllerAt(2);
            m_attriName = (GTextField)GetChildAt(0);
            m_attriPro = (GProgressBar)GetChildAt(1);
        }
    }
}
