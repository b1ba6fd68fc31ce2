/*
 * Extends a FairyGUI button and exposes controller 1 and the text field at child 2, both bound by
 * position once the base constructor has created them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAtlasTreeNewItem : GButton
    {
        public Controller m_expanded;
        public GTextField m_name;

        public const string URL = "ui://cgim7o6ccc39bf0";

        public static UI_petAtlasTreeNewItem CreateInstance()
        {
            return (UI_petAtlasTreeNewItem)UIPackage.CreateObject("UI_Pet", "petAtlasTreeNewItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_expanded = GetControllerAt(1);
            m_name = (GTextField)GetChildAt(2);
        }
    }
}
