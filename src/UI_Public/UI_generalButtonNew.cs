/*
 * Wraps a button from the UI_Public package. After base construction, it caches its second
 * controller and the image at child position 2, and controller 0 gets no field.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_generalButtonNew : GButton
    {
        
        public Controller m_btnState;
        
        public GImage m_redPoint;
        
        public const string URL = "ui://h3h6a5f0j4y0b3o";
        
        public static UI_generalButtonNew CreateInstance()
        {
            return ((UI_generalButtonNew)(UIPackage.CreateObject("UI_Public", "generalButtonNew")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_btnState = this.GetControllerAt(1);
            this.m_redPoint = ((GImage)(this.GetChildAt(2)));
        }
    }
}
