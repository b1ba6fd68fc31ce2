/*
 * Wraps a button from the UI_Public package with the same bindings as UI_TreeSubItem2. After base
 * construction, it caches controllers 1 and 2 and the image at child position 3.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeSubItem3 : GButton
    {
        
        public Controller m_ctrl_done;
        
        public Controller m_btnState;
        
        public GImage m_redpoint;
        
        public const string URL = "ui://h3h6a5f0ljribow";
        
        public static UI_TreeSubItem3 CreateInstance()
        {
            return ((UI_TreeSubItem3)(UIPackage.CreateObject("UI_Public", "TreeSubItem3")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_ctrl_done = this.GetControllerAt(1);
            this.m_btnState = this.GetControllerAt(2);
            // The cast throws if child 3 is not a GImage.
            this.m_redpoint = ((GImage)(this.GetChildAt(3)));
        }
    }
}
