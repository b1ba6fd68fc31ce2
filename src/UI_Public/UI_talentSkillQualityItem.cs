/*
 * A GLabel subclass exposing its first controller as m_qualityCon so callers can switch its state
 * without an index lookup.
 */
namespace UI_Public
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_talentSkillQualityItem : GLabel
    {
        public Controller m_qualityCon;
        public const string URL = "ui://h3h6a5f0izzbrbro";

        public static UI_talentSkillQualityItem CreateInstance()
        {
            return (UI_talentSkillQualityItem)UIPackage.CreateObject("UI_Public", "talentSkillQualityItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Available only once the base call has read the controllers.
            m_qualityCon = GetControllerAt(0);
        }
    }
}
