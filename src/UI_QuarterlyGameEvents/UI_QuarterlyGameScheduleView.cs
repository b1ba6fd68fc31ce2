/*
 * Binds three lists of the schedule view at child indices 26, 27 and 28, for a caller to fill.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameScheduleView : GComponent
    {
        public GList m_eightList;
        public GList m_semiFinalsList;
        public GList m_finalList;
        public const string URL = "ui://qfwrcxi9lfwf1q";

        public static UI_QuarterlyGameScheduleView CreateInstance()
        {
            return (UI_QuarterlyGameScheduleView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameScheduleView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The 26 children before these lists, indices 0 to 25, have no fields. The three lists
            // must keep these positions for the casts to hold.
            m_eightList = (GList)GetChildAt(26);
            m_semiFinalsList = (GList)GetChildAt(27);
            m_finalList = (GList)GetChildAt(28);
        }
    }
}
