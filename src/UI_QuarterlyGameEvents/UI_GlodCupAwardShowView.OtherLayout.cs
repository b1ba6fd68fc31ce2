/*
 * Gives typed handles to three lists inside the award-show view, which a caller can fill after
 * CreateInstance or after the package builds this component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupAwardShowView : GComponent
    {
        public GList m_Alllist;
        public GList m_Winlist;
        public GList m_champoinItemList;
        public const string URL = "ui://qfwrcxi9c7ts4t";

        public static UI_GlodCupAwardShowView CreateInstance()
        {
            return (UI_GlodCupAwardShowView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupAwardShowView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 and 2 stay unbound, and each bound index must hold a GList or the cast
            // throws InvalidCastException.
            m_Alllist = (GList)GetChildAt(1);
            m_Winlist = (GList)GetChildAt(3);
            m_champoinItemList = (GList)GetChildAt(4);
        }
    }
}
