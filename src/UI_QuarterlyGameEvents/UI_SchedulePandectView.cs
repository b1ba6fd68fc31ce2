/*
 * Binds a heading text and the list of the schedule overview view, which the events window holds
 * as m_SchedulePandectView.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_SchedulePandectView : GComponent
    {
        public GTextField m_whichOfThe;
        public GList m_schedulePandectList;
        public const string URL = "ui://qfwrcxi9mzlo3k";

        public static UI_SchedulePandectView CreateInstance()
        {
            return (UI_SchedulePandectView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "SchedulePandectView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_whichOfThe = (GTextField)GetChildAt(0);
            // Children 1 to 4 are unbound, and the list is the sixth child.
            m_schedulePandectList = (GList)GetChildAt(5);
        }
    }
}
