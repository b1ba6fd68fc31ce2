/*
 * Wraps a progress bar from the UI_Public package and, after base construction, caches its first
 * five controllers in order. No children are bound, so value and title handling stays with the
 * GProgressBar base.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_petAttriProgressBar : GProgressBar
    {
        
        public Controller m_colorShow;
        
        public Controller m_petMeltBackShow;
        
        public Controller m_fontSize;
        
        public Controller m_bgHide;
        
        public Controller m_titleHide;
        
        public const string URL = "ui://h3h6a5f0ek1sb85";
        
        public static UI_petAttriProgressBar CreateInstance()
        {
            return ((UI_petAttriProgressBar)(UIPackage.CreateObject("UI_Public", "petAttriProgressBar")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 0 is bound here, so field order matches controller order 0 to 4.
            this.m_colorShow = this.GetControllerAt(0);
            this.m_petMeltBackShow = this.GetControllerAt(1);
            this.m_fontSize = this.GetControllerAt(2);
            this.m_bgHide = this.GetControllerAt(3);
            this.m_titleHide = this.GetControllerAt(4);
        }
    }
}
