/*
 * Binds the pieces of the integral panel: a controller, a tips button, four text fields for
 * integral and win counts, and a touch area. UI_QuarterlyGameIntegralWindow holds this view as
 * m_dragFrame.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameIntegralView : GComponent
    {
        public FairyGUI.Controller m_isShow;
        public FairyGUI.GButton m_tipsButton;
        public FairyGUI.GTextField m_integral;
        public FairyGUI.GTextField m_continueWin;
        public FairyGUI.GTextField m_addupWin;
        public FairyGUI.GTextField m_maxContinueWin;
        public FairyGUI.GGraph m_dragTouch;
        public const string URL = "ui://qfwrcxi9qpb42i";

        public static UI_QuarterlyGameIntegralView CreateInstance()
        {
            return (UI_QuarterlyGameIntegralView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameIntegralView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isShow = GetControllerAt(0);
            // Indices 1 and 2 are not bound, and the four text fields occupy indices 3 to 6 in a
            // row.
            m_tipsButton = (FairyGUI.GButton)GetChildAt(0);
            m_integral = (FairyGUI.GTextField)GetChildAt(3);
            m_continueWin = (FairyGUI.GTextField)GetChildAt(4);
            m_addupWin = (FairyGUI.GTextField)GetChildAt(5);
            m_maxContinueWin = (FairyGUI.GTextField)GetChildAt(6);
            // The touch area is a plain GGraph with no button logic, so input on it arrives
            // through GObject events such as onTouchBegin.
            m_dragTouch = (FairyGUI.GGraph)GetChildAt(7);
        }
    }
}
