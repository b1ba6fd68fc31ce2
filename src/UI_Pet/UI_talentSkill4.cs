/*
 * Button wrapper for a talent skill entry with two controllers, text fields, two movie clips and a
 * nested selection component, all bound by index in ConstructFromXML after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Pet
{
    public class UI_talentSkill4 : GButton
    {
        public Controller m_isLock;
        public Controller m_isNow;
        public const string URL = "ui://cgim7o6cizzbbjn";
        public GImage m_bg;
        public GRichTextField m_desc;
        public GLabel m_name;
        public GTextField m_probabilityText;
        public GMovieClip m_failAni;
        public GMovieClip m_winAni;
        public UI_talentSkillLiftQualitySelectCom m_selectItem;

        public static UI_talentSkill4 CreateInstance()
        {
            return (UI_talentSkill4)UIPackage.CreateObject("UI_Pet", "talentSkill4");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isLock = GetControllerAt(0);
            m_isNow = GetControllerAt(1);
            m_bg = (GImage)GetChildAt(0);
            m_desc = (GRichTextField)GetChildAt(1);
            m_name = (GLabel)GetChildAt(3);
            m_probabilityText = (GTextField)GetChildAt(4);
            // Indices 2 and 5 to 7 are skipped; the two clips sit at 8 and 9.
            m_failAni = (GMovieClip)GetChildAt(8);
            m_winAni = (GMovieClip)GetChildAt(9);
            // Child 10 must be created as UI_talentSkillLiftQualitySelectCom, which needs its URL
            // registered before this button is built, or the cast throws.
            m_selectItem = (UI_talentSkillLiftQualitySelectCom)GetChildAt(10);
        }
    }
}
