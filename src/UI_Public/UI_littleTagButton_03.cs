/*
 * Wraps a button from the UI_Public package with the same bindings as UI_littleTagButton_02. It
 * caches the second controller and the image at child position 3 after base construction.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_littleTagButton_03 : GButton
    {
        
        public Controller m_fontSizeCon;
        
        public GImage m_redPoint;
        
        public const string URL = "ui://h3h6a5f0h8qrbp8";
        
        public static UI_littleTagButton_03 CreateInstance()
        {
            return ((UI_littleTagButton_03)(UIPackage.CreateObject("UI_Public", "littleTagButton_03")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_fontSizeCon = this.GetControllerAt(1);
            this.m_redPoint = ((GImage)(this.GetChildAt(3)));
        }
    }
}
