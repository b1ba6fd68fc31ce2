/*
 * Wraps a component created from the UI_Public package. After base construction, it caches the
 * rich text field at child position 1 in m_tips, and position 0 gets no field.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TipsItem : GComponent
    {
        
        public GRichTextField m_tips;
        
        public const string URL = "ui://h3h6a5f0se3giq";
        
        public static UI_TipsItem CreateInstance()
        {
            return ((UI_TipsItem)(UIPackage.CreateObject("UI_Public", "TipsItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_tips = ((GRichTextField)(this.GetChildAt(1)));
        }
    }
}
