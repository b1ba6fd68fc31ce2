/*
 * Button wrapper that exposes its first controller as m_isOpen and its first transition as
 * m_openEffect. Callers can set the state and play the effect independently of each other.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_starButton : GButton
    {
        public Controller m_isOpen;
        public Transition m_openEffect;
        public const string URL = "ui://qqe8rdvlrkv450";

        public static UI_starButton CreateInstance()
        {
            return (UI_starButton)UIPackage.CreateObject("UI_RoleAttributes", "starButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isOpen = GetControllerAt(0);
            m_openEffect = GetTransitionAt(0);
        }
    }
}
