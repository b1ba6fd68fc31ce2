/*
 * Wraps scheduleItemButton, binding child 2 as the time text and child 3 as a GList after the base
 * class builds the children. Children 0 and 1 are not bound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_DailyActivities
{
    public class UI_scheduleItemButton : GComponent
    {
        public GTextField m_timeText;
        public GList m_dailyList;
        public const string URL = "ui://s51ai7dojbu7o";

        public static UI_scheduleItemButton CreateInstance()
        {
            return (UI_scheduleItemButton)UIPackage.CreateObject("UI_DailyActivities", "scheduleItemButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_timeText = (GTextField)GetChildAt(2);
            m_dailyList = (GList)GetChildAt(3);
        }
    }
}
