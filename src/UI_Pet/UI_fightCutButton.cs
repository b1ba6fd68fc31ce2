/*
 * Extends a FairyGUI button and exposes its first controller so callers can change the button's
 * page; nothing else is bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_fightCutButton : GButton
    {
        public Controller m_typeCon;
        public const string URL = "ui://cgim7o6crtkcbhy";

        public static UI_fightCutButton CreateInstance()
        {
            return (UI_fightCutButton)UIPackage.CreateObject("UI_Pet", "fightCutButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // GetControllerAt indexes a list, so a missing controller throws rather than returning
            // null.
            m_typeCon = GetControllerAt(0);
        }
    }
}
