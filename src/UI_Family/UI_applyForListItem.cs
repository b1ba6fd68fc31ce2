/*
 * List-row button with three text fields at the consecutive children 1–3, bound once the base
 * button has built its layout. Child 0 is unbound, and the class adds nothing beyond these
 * lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_applyForListItem : GButton
    {
        public GTextField m_name;
        public GTextField m_level;
        public GTextField m_excuseText;
        public const string URL = "ui://afk6ipzjohiq1t";

        public static UI_applyForListItem CreateInstance()
        {
            return (UI_applyForListItem)UIPackage.CreateObject("UI_Family", "applyForListItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = (GTextField)GetChildAt(1);
            m_level = (GTextField)GetChildAt(2);
            m_excuseText = (GTextField)GetChildAt(3);
        }
    }
}
