/*
 * Wraps a button created from the UI_Public package. After base construction builds the children,
 * ConstructFromXML caches the image at child position 2 in m_redPoint.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_littleTagButton : GButton
    {
        
        public GImage m_redPoint;
        
        public const string URL = "ui://h3h6a5f0pa1vi1";
        
        public static UI_littleTagButton CreateInstance()
        {
            return ((UI_littleTagButton)(UIPackage.CreateObject("UI_Public", "littleTagButton")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_redPoint = ((GImage)(this.GetChildAt(2)));
        }
    }
}
