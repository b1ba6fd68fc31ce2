/*
 * Extends GButton for a champion entry with a rank text, a time text and a model list. The item
 * keeps the button behaviour set up by the base call while exposing these fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_champoinFourItem : GButton
    {
        public GTextField m_rank;
        public GTextField m_showTime;
        public GList m_modelList;
        public const string URL = "ui://qfwrcxi9l5im8m";

        public static UI_champoinFourItem CreateInstance()
        {
            return (UI_champoinFourItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "champoinFourItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 4 are not bound.
            m_rank = (GTextField)GetChildAt(5);
            m_showTime = (GTextField)GetChildAt(6);
            m_modelList = (GList)GetChildAt(7);
        }
    }
}
