/*
 * Extends a FairyGUI label with its first controller and its first child, a text field, exposed by
 * index; GLabel's own title and icon handling still come from the base class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAtlasAttriNewItem : GLabel
    {
        public Controller m_attriNameCon;
        public GTextField m_attriName;

        public const string URL = "ui://cgim7o6ccc39bez";

        public static UI_petAtlasAttriNewItem CreateInstance()
        {
            return (UI_petAtlasAttriNewItem)UIPackage.CreateObject("UI_Pet", "petAtlasAttriNewItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attriNameCon = GetControllerAt(0);
            m_attriName = (GTextField)GetChildAt(0);
        }
    }
}
