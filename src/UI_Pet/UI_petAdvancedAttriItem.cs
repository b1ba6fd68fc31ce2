/*
 * Extends a FairyGUI button with two text fields read from child positions 1 and 2 once the base
 * class has built the children; child 0 is left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAdvancedAttriItem : GButton
    {
        public GTextField m_attriName;
        public GTextField m_attriNum;

        public const string URL = "ui://cgim7o6ccc39bem";

        public static UI_petAdvancedAttriItem CreateInstance()
        {
            return (UI_petAdvancedAttriItem)UIPackage.CreateObject("UI_Pet", "petAdvancedAttriItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attriName = (GTextField)GetChildAt(1);
            m_attriNum = (GTextField)GetChildAt(2);
        }
    }
}
