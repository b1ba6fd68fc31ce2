/*
 * Exposes the champion list of the quarterly history view as its first child, and the events
 * window holds one instance of this view.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameHistoryChampionView : GComponent
    {
        public GList m_champoinItemList;
        public const string URL = "ui://qfwrcxi9ru6a2c";

        public static UI_QuarterlyGameHistoryChampionView CreateInstance()
        {
            return (UI_QuarterlyGameHistoryChampionView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameHistoryChampionView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // A non-list child at index 0 makes this cast throw.
            m_champoinItemList = (GList)GetChildAt(0);
        }
    }
}
