/*
 * List-row button exposing four text fields at the consecutive children 1–4, bound by index after
 * the base button has loaded. Child 0 is unbound, and the class adds nothing beyond these lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyListItem : GButton
    {
        public GTextField m_number;
        public GTextField m_familyName;
        public GTextField m_FamilyId;
        public GTextField m_shaikhName;
        public const string URL = "ui://afk6ipzjohiq29";

        public static UI_familyListItem CreateInstance()
        {
            return (UI_familyListItem)UIPackage.CreateObject("UI_Family", "familyListItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_number = (GTextField)GetChildAt(1);
            m_familyName = (GTextField)GetChildAt(2);
            m_FamilyId = (GTextField)GetChildAt(3);
            m_shaikhName = (GTextField)GetChildAt(4);
        }
    }
}
