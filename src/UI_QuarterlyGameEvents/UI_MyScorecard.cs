/*
 * Exposes the score text of a scorecard component, its second child, so an owning window such as
 * the events window can set it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_MyScorecard : GComponent
    {
        public GTextField m_myInte;
        public const string URL = "ui://qfwrcxi9lfwf1k";

        public static UI_MyScorecard CreateInstance()
        {
            return (UI_MyScorecard)UIPackage.CreateObject("UI_QuarterlyGameEvents", "MyScorecard");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Child 0 stays unbound, and a non-text child at index 1 makes the cast throw.
            m_myInte = (GTextField)GetChildAt(1);
        }
    }
}
