/*
 * Extends a FairyGUI button with a nested button and a text field, taken from child positions 0
 * and 1 after the base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_intimateGrainButton : GButton
    {
        public GButton m_item;
        public GTextField m_itemNmae;

        public const string URL = "ui://cgim7o6cuxi7kq";

        public static UI_intimateGrainButton CreateInstance()
        {
            return (UI_intimateGrainButton)UIPackage.CreateObject("UI_Pet", "intimateGrainButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_item = (GButton)GetChildAt(0);
            m_itemNmae = (GTextField)GetChildAt(1);
        }
    }
}
