/*
 * Wraps a button created from the UI_Public package. ConstructFromXML runs base construction to
 * build the children, then caches the image at child position 2 in m_redPoint.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_activityButton : GButton
    {
        
        public GImage m_redPoint;
        
        public const string URL = "ui://h3h6a5f0hll1bf2";
        
        public static UI_activityButton CreateInstance()
        {
            return ((UI_activityButton)(UIPackage.CreateObject("UI_Public", "activityButton")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_redPoint = ((GImage)(this.GetChildAt(2)));
        }
    }
}
