/*
 * Extends a FairyGUI button with two controllers and three children looked up by index, so callers
 * can switch controller pages and set loader and text content directly.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_ResourceButtonNew : GButton
    {
        public Controller m_colorCon;
        public Controller m_fontSize;
        public GLoader m_bg;
        public GTextField m_titleText;
        public GLoader m_iconNew;
        public const string URL = "ui://cgim7o6cjvgybmf";

        public static UI_ResourceButtonNew CreateInstance()
        {
            return (UI_ResourceButtonNew)UIPackage.CreateObject("UI_Pet", "ResourceButtonNew");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are taken by their position in the component's controller list, just as
            // children are by display order.
            m_colorCon = GetControllerAt(0);
            m_fontSize = GetControllerAt(1);
            m_bg = (GLoader)GetChildAt(0);
            m_titleText = (GTextField)GetChildAt(1);
            m_iconNew = (GLoader)GetChildAt(2);

        }
    }
}
