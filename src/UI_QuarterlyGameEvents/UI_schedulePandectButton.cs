/*
 * Button-based entry of the schedule overview, with a state controller and stage, state and time
 * texts at child indices 3, 4 and 5.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_schedulePandectButton : GButton
    {
        public Controller m_isState;
        public GTextField m_stageText;
        public GTextField m_stateText;
        public GTextField m_timeText;
        public const string URL = "ui://qfwrcxi9mzlo3p";

        public static UI_schedulePandectButton CreateInstance()
        {
            return (UI_schedulePandectButton)UIPackage.CreateObject("UI_QuarterlyGameEvents", "schedulePandectButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The controller is bound by position, like the children, so adding a controller
            // before it in the package shifts what this returns.
            m_isState = GetControllerAt(0);
            m_stageText = (GTextField)GetChildAt(3);
            m_stateText = (GTextField)GetChildAt(4);
            m_timeText = (GTextField)GetChildAt(5);
        }
    }
}
