/*
 * Button exposing a single controller, m_isOpen, taken from controller index 1. Controller 0 gets
 * no field here.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_elvesButton : GButton
    {
        public Controller m_isOpen;
        public const string URL = "ui://afk6ipzjohiq1w";

        public static UI_elvesButton CreateInstance()
        {
            return (UI_elvesButton)UIPackage.CreateObject("UI_Family", "elvesButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isOpen = GetControllerAt(1);
        }
    }
}
