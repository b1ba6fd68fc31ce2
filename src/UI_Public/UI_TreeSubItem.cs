/*
 * Wraps a button from the UI_Public package. After base construction, it caches one controller, a
 * text field and an image by position, so callers can set the title and switch states.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeSubItem : GButton
    {
        
        public Controller m_ctrl_done;
        
        public GTextField m_titleText;
        
        public GImage m_redpoint;
        
        public const string URL = "ui://h3h6a5f0coaz1jj";
        
        public static UI_TreeSubItem CreateInstance()
        {
            return ((UI_TreeSubItem)(UIPackage.CreateObject("UI_Public", "TreeSubItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // The second controller is bound, and controller 0 gets no field.
            this.m_ctrl_done = this.GetControllerAt(1);
            this.m_titleText = ((GTextField)(this.GetChildAt(2)));
            this.m_redpoint = ((GImage)(this.GetChildAt(3)));
        }
    }
}
