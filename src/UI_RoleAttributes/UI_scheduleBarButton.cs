/*
 * Progress bar wrapper that exposes its first controller as m_isBreak and its first transition as
 * m_breathe. Callers can start the transition with Play and halt it with Stop.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_scheduleBarButton : GProgressBar
    {
        public Controller m_isBreak;
        public Transition m_breathe;
        public const string URL = "ui://qqe8rdvlumic5k";

        public static UI_scheduleBarButton CreateInstance()
        {
            return (UI_scheduleBarButton)UIPackage.CreateObject("UI_RoleAttributes", "scheduleBarButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isBreak = GetControllerAt(0);
            m_breathe = GetTransitionAt(0);
        }
    }
}
