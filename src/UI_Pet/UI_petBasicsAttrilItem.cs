/*
 * Extends a FairyGUI button with two controllers at indexes 0 and 1 and a text field at child 2,
 * each bound by position after the base construction pass.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petBasicsAttrilItem : GButton
    {
        public Controller m_attriTypeCon;
        public Controller m_isShowIconCon;
        public GTextField m_attriText;

        public const string URL = "ui://cgim7o6ccc39be9";

        public static UI_petBasicsAttrilItem CreateInstance()
        {
            return (UI_petBasicsAttrilItem)UIPackage.CreateObject("UI_Pet", "petBasicsAttrilItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attriTypeCon = GetControllerAt(0);
            m_isShowIconCon = GetControllerAt(1);
            m_attriText = (GTextField)GetChildAt(2);
        }
    }
}
