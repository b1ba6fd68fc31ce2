/*
 * Label wrapper whose ConstructFromXML binds only the first transition, read by index after base
 * construction has created the component's transitions from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
    public class UI_talentskillUpLevelText : GLabel
    {
        public const string URL = "ui://cgim7o6cf0ffbl0";
        public Transition m_ani;

        public static UI_talentskillUpLevelText CreateInstance()
        {
            return (UI_talentskillUpLevelText)UIPackage.CreateObject("UI_Pet", "talentskillUpLevelText");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_ani = GetTransitionAt(0);
        }
    }
}
