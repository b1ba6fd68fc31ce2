/*
 * Wraps a button from the UI_Public package and, after base construction, caches its first three
 * controllers in order and the image at child position 0.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_gemHoleButton : GButton
    {
        
        public Controller m_isSelectCon;
        
        public Controller m_isInlay;
        
        public Controller m_isGemColorCon;
        
        public GImage m_bg;
        
        public const string URL = "ui://h3h6a5f0qqel6x";
        
        public static UI_gemHoleButton CreateInstance()
        {
            return ((UI_gemHoleButton)(UIPackage.CreateObject("UI_Public", "gemHoleButton")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Unlike UI_generalButton and the tree items, controller 0 is bound here, so field
            // order matches controller order directly.
            this.m_isSelectCon = this.GetControllerAt(0);
            this.m_isInlay = this.GetControllerAt(1);
            this.m_isGemColorCon = this.GetControllerAt(2);
            this.m_bg = ((GImage)(this.GetChildAt(0)));
        }
    }
}
