/*
 * Wraps a button created from the UI_Public package. After base construction builds its
 * controllers, ConstructFromXML caches the first one in m_isColor for callers to switch.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_componentTitleButton : GButton
    {
        
        public Controller m_isColor;
        
        public const string URL = "ui://h3h6a5f0j4y0b3m";
        
        public static UI_componentTitleButton CreateInstance()
        {
            return ((UI_componentTitleButton)(UIPackage.CreateObject("UI_Public", "componentTitleButton")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_isColor = this.GetControllerAt(0);
        }
    }
}
