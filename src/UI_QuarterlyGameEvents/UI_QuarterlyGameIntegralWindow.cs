/*
 * Wraps UI_QuarterlyGameIntegralView as its only bound child, m_dragFrame. The cast works only
 * when the binder has registered that view type before this window is created.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameIntegralWindow : GComponent
    {
        public UI_QuarterlyGameIntegralView m_dragFrame;
        public const string URL = "ui://qfwrcxi9qpb42h";

        public static UI_QuarterlyGameIntegralWindow CreateInstance()
        {
            return (UI_QuarterlyGameIntegralWindow)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameIntegralWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Child 0 must remain the integral view, or this cast throws.
            m_dragFrame = (UI_QuarterlyGameIntegralView)GetChildAt(0);
        }
    }
}
