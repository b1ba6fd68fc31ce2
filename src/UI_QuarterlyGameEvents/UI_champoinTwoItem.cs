/*
 * Button-based champion entry exposing rank and time texts and a model list at child indices 4, 5
 * and 6, while children 0 to 3 have no fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_champoinTwoItem : GButton
    {
        public GTextField m_rank;
        public GTextField m_showTime;
        public GList m_modelList;
        public const string URL = "ui://qfwrcxi9tumb5i";

        public static UI_champoinTwoItem CreateInstance()
        {
            return (UI_champoinTwoItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "champoinTwoItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_rank = (GTextField)GetChildAt(4);
            m_showTime = (GTextField)GetChildAt(5);
            // The model list is a GList, so a caller adds its entries through the list API.
            m_modelList = (GList)GetChildAt(6);
        }
    }
}
