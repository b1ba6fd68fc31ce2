/*
 * Wraps a label created from the UI_Public package. After base construction builds its
 * controllers, ConstructFromXML caches the first one in m_skilltype so callers can select its
 * pages.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_SkillItem : GLabel
    {
        
        public Controller m_skilltype;
        
        public const string URL = "ui://h3h6a5f0ds1qzd";
        
        public static UI_SkillItem CreateInstance()
        {
            return ((UI_SkillItem)(UIPackage.CreateObject("UI_Public", "SkillItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_skilltype = this.GetControllerAt(0);
        }
    }
}
