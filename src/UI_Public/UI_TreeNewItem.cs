/*
 * Wraps a button from the UI_Public package and, after base construction, caches a controller, a
 * nested button and an image by position.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeNewItem : GButton
    {
        
        public Controller m_expanded;
        
        public GButton m_expandButton;
        
        public GImage m_redpoint;
        
        public const string URL = "ui://h3h6a5f0r1xcbkk";
        
        public static UI_TreeNewItem CreateInstance()
        {
            return ((UI_TreeNewItem)(UIPackage.CreateObject("UI_Public", "TreeNewItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_expanded = this.GetControllerAt(1);
            // The nested button sits at position 2 here, not 3 as in UI_TreeItem, because each
            // binding follows its own resource's child order.
            this.m_expandButton = ((GButton)(this.GetChildAt(2)));
            this.m_redpoint = ((GImage)(this.GetChildAt(4)));
        }
    }
}
