/*
 * Button-based award entry exposing its controller at index 1 and the value and award name texts
 * at child indices 3 and 4. Controller 0 and children 0 to 2 are left to the base class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_tiredToChargeAwardButton : GButton
    {
        public FairyGUI.Controller m_isHavePinkCon;
        public GTextField m_valueText;
        public GTextField m_awardName;
        public const string URL = "ui://qfwrcxi9tj7u5p";

        public static UI_tiredToChargeAwardButton CreateInstance()
        {
            return (UI_tiredToChargeAwardButton)UIPackage.CreateObject("UI_QuarterlyGameEvents", "tiredToChargeAwardButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller index 1, not 0, is bound here.
            m_isHavePinkCon = GetControllerAt(1);
            m_valueText = (GTextField)GetChildAt(3);
            m_awardName = (GTextField)GetChildAt(4);
        }
    }
}
