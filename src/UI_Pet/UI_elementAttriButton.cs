/*
 * Extends a FairyGUI button with a single controller, bound at position 0, that callers set to
 * pick a display page; no children are bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_elementAttriButton : GButton
    {
        public Controller m_enementCon;
        public const string URL = "ui://cgim7o6cpa1v77";

        public static UI_elementAttriButton CreateInstance()
        {
            return (UI_elementAttriButton)UIPackage.CreateObject("UI_Pet", "elementAttriButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_enementCon = GetControllerAt(0);

        }
    }
}
