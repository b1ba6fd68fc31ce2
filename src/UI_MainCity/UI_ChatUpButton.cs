/*
 * Wraps the ChatUpButton button and caches its first controller, at index 0, as m_arrayCtrl once
 * the base class has finished building it from the package XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ChatUpButton : GButton
    {
        public FairyGUI.Controller m_arrayCtrl;
        public const string URL = "ui://zd864f1gm76v8s";

        public static UI_ChatUpButton CreateInstance()
        {
            return (UI_ChatUpButton)UIPackage.CreateObject("UI_MainCity", "ChatUpButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_arrayCtrl = GetControllerAt(0);
        }
    }
}
