/*
 * Component wrapper that binds its background image at child index 0 and its first transition, so
 * callers can play the transition through m_ani after construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
    public class UI_talentSkillLiftQualitySelectCom : GComponent
    {
        public const string URL = "ui://cgim7o6cbxijblb";
        public GImage m_bg;
        public Transition m_ani;

        public static UI_talentSkillLiftQualitySelectCom CreateInstance()
        {
            return (UI_talentSkillLiftQualitySelectCom)UIPackage.CreateObject("UI_Pet", "talentSkillLiftQualitySelectCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_bg = (GImage)GetChildAt(0);
            m_ani = GetTransitionAt(0);
        }
    }
}
