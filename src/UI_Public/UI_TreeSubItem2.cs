/*
 * Wraps a button from the UI_Public package and, after base construction, caches two controllers
 * and the image at child position 3.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeSubItem2 : GButton
    {
        
        public Controller m_ctrl_done;
        
        public Controller m_btnState;
        
        public GImage m_redpoint;
        
        public const string URL = "ui://h3h6a5f0o4ycb8g";
        
        public static UI_TreeSubItem2 CreateInstance()
        {
            return ((UI_TreeSubItem2)(UIPackage.CreateObject("UI_Public", "TreeSubItem2")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers 1 and 2 are bound in that order, and controller 0 gets no field.
            this.m_ctrl_done = this.GetControllerAt(1);
            this.m_btnState = this.GetControllerAt(2);
            this.m_redpoint = ((GImage)(this.GetChildAt(3)));
        }
    }
}
