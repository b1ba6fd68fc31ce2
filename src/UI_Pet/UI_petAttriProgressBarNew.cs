/*
 * Extends a FairyGUI progress bar with its first two controllers exposed as fields; value, max and
 * bar rendering still come from GProgressBar, and no children are bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAttriProgressBarNew : GProgressBar
    {
        public Controller m_colorShow;
        public Controller m_petMeltBackShow;
        public const string URL = "ui://cgim7o6caapzbg2";

        public static UI_petAttriProgressBarNew CreateInstance()
        {
            return (UI_petAttriProgressBarNew)UIPackage.CreateObject("UI_Pet", "petAttriProgressBarNew");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_colorShow = GetControllerAt(0);
            m_petMeltBackShow = GetControllerAt(1);

        }
    }
}
