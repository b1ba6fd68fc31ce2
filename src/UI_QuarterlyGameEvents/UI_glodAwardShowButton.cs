/*
 * Button-based item that exposes only its controller at index 1 as m_isLevel, leaving controller 0
 * and all children to the GButton base and the package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_glodAwardShowButton : GButton
    {
        public Controller m_isLevel;
        public const string URL = "ui://qfwrcxi9c7ts4s";

        public static UI_glodAwardShowButton CreateInstance()
        {
            return (UI_glodAwardShowButton)UIPackage.CreateObject("UI_QuarterlyGameEvents", "glodAwardShowButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isLevel = GetControllerAt(1);
        }
    }
}
