/*
 * Wraps a button from the UI_Public package and, after base construction, caches two controllers,
 * a nested button and an image by position.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeNewItem2 : GButton
    {
        
        public Controller m_expanded;
        
        public Controller m_isHotCon;
        
        public GButton m_expandButton;
        
        public GImage m_redpoint;
        
        public const string URL = "ui://h3h6a5f0q1zkbod";
        
        public static UI_TreeNewItem2 CreateInstance()
        {
            return ((UI_TreeNewItem2)(UIPackage.CreateObject("UI_Public", "TreeNewItem2")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 0 is skipped, and m_expanded and m_isHotCon take the second and third
            // controllers.
            this.m_expanded = this.GetControllerAt(1);
            this.m_isHotCon = this.GetControllerAt(2);
            this.m_expandButton = ((GButton)(this.GetChildAt(2)));
            this.m_redpoint = ((GImage)(this.GetChildAt(4)));
        }
    }
}
