/*
 * Exposes the record list of the quarterly my-record view, found at child index 2 once the
 * component is built, and the events window holds one instance of this view.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameMyRecordView : GComponent
    {
        public GList m_warCommuniqueList;
        public const string URL = "ui://qfwrcxi9lfwf1b";

        public static UI_QuarterlyGameMyRecordView CreateInstance()
        {
            return (UI_QuarterlyGameMyRecordView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameMyRecordView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 and 1 are not bound here.
            m_warCommuniqueList = (GList)GetChildAt(2);
        }
    }
}
