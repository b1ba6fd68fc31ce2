/*
 * Wraps lightShow, a component whose only bound member is its first transition. ConstructFromXML
 * fetches it by index 0 after the base class has built the component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_DailyActivities
{
    public class UI_lightShow : GComponent
    {
        public Transition m_t0;
        public const string URL = "ui://s51ai7dojbu7e";

        public static UI_lightShow CreateInstance()
        {
            return (UI_lightShow)UIPackage.CreateObject("UI_DailyActivities", "lightShow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_t0 = GetTransitionAt(0);
        }
    }
}
