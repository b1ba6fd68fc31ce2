/*
 * Wraps the quarterly award view and exposes its award list, the first child, for a caller to
 * populate after the component has been constructed.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameAwardView : GComponent
    {
        public GList m_gameAwardList;
        public const string URL = "ui://qfwrcxi9lkw336";

        public static UI_QuarterlyGameAwardView CreateInstance()
        {
            return (UI_QuarterlyGameAwardView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameAwardView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The cast throws InvalidCastException if child 0 is not a GList.
            m_gameAwardList = (GList)GetChildAt(0);
        }
    }
}
