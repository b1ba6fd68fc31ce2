/*
 * Wraps a button from the UI_Public package and, after base construction, caches a controller, a
 * nested button and an image by position.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeItem : GButton
    {
        
        public Controller m_expanded;
        
        public GButton m_expandButton;
        
        public GImage m_redpoint;
        
        public const string URL = "ui://h3h6a5f0m4bt136";
        
        public static UI_TreeItem CreateInstance()
        {
            return ((UI_TreeItem)(UIPackage.CreateObject("UI_Public", "TreeItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 0 is left unbound, and m_expanded takes the second controller.
            this.m_expanded = this.GetControllerAt(1);
            this.m_expandButton = ((GButton)(this.GetChildAt(3)));
            this.m_redpoint = ((GImage)(this.GetChildAt(4)));
        }
    }
}
