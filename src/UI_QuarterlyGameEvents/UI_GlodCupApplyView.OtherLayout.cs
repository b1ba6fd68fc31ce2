/*
 * Wraps the GlodCupApplyView package item so callers get typed access to its first controller and
 * its first child, a text field, once FairyGUI has built the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupApplyView : GComponent
    {
        public Controller m_isOpen;
        public GTextField m_text;
        public const string URL = "ui://qfwrcxi9jktc7q";

        public static UI_GlodCupApplyView CreateInstance()
        {
            return (UI_GlodCupApplyView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupApplyView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The controller and the child are both looked up by position, so each must stay first
            // in its own ordering in the package.
            m_isOpen = GetControllerAt(0);
            m_text = (GTextField)GetChildAt(0);
        }
    }
}
