/*
 * GLabel subclass exposing only its first child, as the text field m_tagText. The label's own
 * title and icon handling comes from GLabel.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_familyEventItem : GLabel
    {
        public GTextField m_tagText;
        public const string URL = "ui://afk6ipzjqg6032";

        public static UI_familyEventItem CreateInstance()
        {
            return (UI_familyEventItem)UIPackage.CreateObject("UI_Family", "familyEventItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 must be a GTextField, or the cast throws.
            m_tagText = (GTextField)GetChildAt(0);
        }
    }
}
