/*
 * Binds the level and role name texts and the pet model container of a champion model entry, its
 * first three children in order. Unlike the other champion items it extends GComponent, so it has
 * no button behaviour.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_champoinModelDataItem : GComponent
    {
        public GTextField m_level;
        public GTextField m_roleName;
        public GComponent m_petModel;
        public const string URL = "ui://qfwrcxi9tumb5l";

        public static UI_champoinModelDataItem CreateInstance()
        {
            return (UI_champoinModelDataItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "champoinModelDataItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_level = (GTextField)GetChildAt(0);
            m_roleName = (GTextField)GetChildAt(1);
            m_petModel = (GComponent)GetChildAt(2);
        }
    }
}
