/*
 * Extends a FairyGUI button, binding a nested button, two rich-text fields and an inner list from
 * children 1 to 4.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_mmListItem : GButton
    {
        public GButton m_PetAvatar;
        public GRichTextField m_petName;
        public GRichTextField m_levle;
        public GList m_propertyList;

        public const string URL = "ui://cgim7o6cvz0mbfk";

        public static UI_mmListItem CreateInstance()
        {
            return (UI_mmListItem)UIPackage.CreateObject("UI_Pet", "mmListItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is skipped, so these four bindings assume a fixed slot order after it.
            m_PetAvatar = (GButton)GetChildAt(1);
            m_petName = (GRichTextField)GetChildAt(2);
            m_levle = (GRichTextField)GetChildAt(3);
            m_propertyList = (GList)GetChildAt(4);
        }
    }
}
