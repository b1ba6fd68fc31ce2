/*
 * Button-based champion entry with the same rank, time and model list fields as the two- and
 * four-entry items, but found at child indices 7, 8 and 9.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_champoinThreeItem : GButton
    {
        public GTextField m_rank;
        public GTextField m_showTime;
        public GList m_modelList;
        public const string URL = "ui://qfwrcxi9tumb5n";

        public static UI_champoinThreeItem CreateInstance()
        {
            return (UI_champoinThreeItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "champoinThreeItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Indices differ from one item type to the next, so code shared across these items has
            // to use the fields, not raw indices.
            m_rank = (GTextField)GetChildAt(7);
            m_showTime = (GTextField)GetChildAt(8);
            m_modelList = (GList)GetChildAt(9);
        }
    }
}
