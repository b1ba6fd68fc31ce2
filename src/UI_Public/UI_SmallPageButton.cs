/*
 * Wraps a button created from the UI_Public package. ConstructFromXML first runs base
 * construction, which builds the children, then caches the image at child position 3 in
 * m_redPoint.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_SmallPageButton : GButton
    {
        
        public GImage m_redPoint;
        
        public const string URL = "ui://h3h6a5f0pocma";
        
        public static UI_SmallPageButton CreateInstance()
        {
            return ((UI_SmallPageButton)(UIPackage.CreateObject("UI_Public", "SmallPageButton")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_redPoint = ((GImage)(this.GetChildAt(3)));
        }
    }
}
