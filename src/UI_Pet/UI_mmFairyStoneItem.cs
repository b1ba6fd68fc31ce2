/*
 * Wraps a FairyGUI component with one controller and one text field, bound by index right after
 * the base constructor pass so callers can pick a page and set the text.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_mmFairyStoneItem : GComponent
    {
        public Controller m_attriTypeCon;
        public GTextField m_numText;

        public const string URL = "ui://cgim7o6ckpxqbf5";

        public static UI_mmFairyStoneItem CreateInstance()
        {
            return (UI_mmFairyStoneItem)UIPackage.CreateObject("UI_Pet", "mmFairyStoneItem");
        }
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_attriTypeCon = GetControllerAt(0);
            m_numText = (GTextField)GetChildAt(1);
        }
    }
}
