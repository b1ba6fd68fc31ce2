/*
 * Wraps the TrainingContentNewView component and exposes two text fields and two buttons, fetched
 * by child index once the base constructor has built the display list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_TrainingContentNewView : GComponent
    {
        public GButton m_bg;
        public GTextField m_level;
        public GTextField m_mmNum;
        public GButton m_leaveForButton;
        public const string URL = "ui://cgim7o6ckj0obf8";

        public static UI_TrainingContentNewView CreateInstance()
        {
            return (UI_TrainingContentNewView)UIPackage.CreateObject("UI_Pet", "TrainingContentNewView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (GButton)GetChildAt(0);
            // Children 1 to 3 and 5 are not exposed; a change to the editor order must be matched
            // here.
            m_level = (GTextField)GetChildAt(4);
            m_mmNum = (GTextField)GetChildAt(6);
            m_leaveForButton = (GButton)GetChildAt(7);
        }
    }
}
