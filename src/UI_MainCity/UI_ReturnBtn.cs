/*
 * Extends GButton for the return button and binds children 1 and 2 as m_Icon and m_Title. Both are
 * GLoader, so the title is loaded content rather than a text field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ReturnBtn : GButton
    {
        public GLoader m_Icon;

        public GLoader m_Title;

        public const string URL = "ui://zd864f1gds1q8d";

        public static UI_ReturnBtn CreateInstance()
        {
            return (UI_ReturnBtn)UIPackage.CreateObject("UI_MainCity", "ReturnBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_Icon = (GLoader)GetChildAt(1);
            m_Title = (GLoader)GetChildAt(2);
        }
    }
}
