/*
 * Wraps a button from the UI_Public package. After base construction, it caches its second
 * controller and the image at child position 3, and controller 0 gets no field.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_littleTagButton_02 : GButton
    {
        
        public Controller m_fontSizeCon;
        
        public GImage m_redPoint;
        
        public const string URL = "ui://h3h6a5f09quvj4";
        
        public static UI_littleTagButton_02 CreateInstance()
        {
            return ((UI_littleTagButton_02)(UIPackage.CreateObject("UI_Public", "littleTagButton_02")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_fontSizeCon = this.GetControllerAt(1);
            this.m_redPoint = ((GImage)(this.GetChildAt(3)));
        }
    }
}
