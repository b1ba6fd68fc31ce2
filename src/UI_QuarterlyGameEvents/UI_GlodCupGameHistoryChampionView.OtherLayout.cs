/*
 * Exposes the history-champion list of this view, taken as its first child once the component is
 * built from the UI_QuarterlyGameEvents package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupGameHistoryChampionView : GComponent
    {
        public GList m_champoinItemList;
        public const string URL = "ui://qfwrcxi9c7ts4u";

        public static UI_GlodCupGameHistoryChampionView CreateInstance()
        {
            // This cast only succeeds once the binder has registered this type for URL.
            return (UI_GlodCupGameHistoryChampionView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupGameHistoryChampionView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_champoinItemList = (GList)GetChildAt(0);
        }
    }
}
