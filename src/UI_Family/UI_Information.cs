/*
 * Button subclass that exposes one controller and the text field at child index 2, bound after the
 * base button has read its layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_Information : GButton
    {
        public Controller m_Information;
        public GTextField m_value;
        public const string URL = "ui://afk6ipzjohiqx";

        public static UI_Information CreateInstance()
        {
            return (UI_Information)UIPackage.CreateObject("UI_Family", "Information");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 1 are left unbound.
            m_Information = GetControllerAt(0);
            m_value = (GTextField)GetChildAt(2);
        }
    }
}
