/*
 * Exposes a controller and the award list of an award view, both bound by index after the
 * component is constructed from the package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_awardView : GComponent
    {
        public Controller m_isRanking;
        public GList m_awardList;
        public const string URL = "ui://qfwrcxi9lkw338";

        public static UI_awardView CreateInstance()
        {
            return (UI_awardView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "awardView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isRanking = GetControllerAt(0);
            // The list is the sixth child, and indices 0 to 4 are not bound.
            m_awardList = (GList)GetChildAt(5);
        }
    }
}
