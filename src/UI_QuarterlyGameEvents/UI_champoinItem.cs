/*
 * Button-based champion entry exposing rank, level, time and role name texts plus a pet model
 * container. The base GButton construction runs first, so the button's own wiring exists before
 * these fields are bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_champoinItem : GButton
    {
        public GTextField m_rank;
        public GTextField m_level;
        public GTextField m_showTime;
        public GTextField m_roleName;
        public GComponent m_petModel;
        public const string URL = "ui://qfwrcxi9lfwf1g";

        public static UI_champoinItem CreateInstance()
        {
            return (UI_champoinItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "champoinItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_rank = (GTextField)GetChildAt(3);
            m_level = (GTextField)GetChildAt(4);
            m_showTime = (GTextField)GetChildAt(5);
            m_roleName = (GTextField)GetChildAt(6);
            // The pet model container is typed only as GComponent, so it can hold any component
            // from the package.
            m_petModel = (GComponent)GetChildAt(7);
        }
    }
}
