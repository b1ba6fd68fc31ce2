/*
 * Wraps a component created from the UI_Public package. Once base construction has built its
 * controllers, ConstructFromXML caches the first one in m_type so callers can select its pages.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_equipQualityItem : GComponent
    {
        
        public Controller m_type;
        
        public const string URL = "ui://h3h6a5f0fbuurbqk";
        
        public static UI_equipQualityItem CreateInstance()
        {
            return ((UI_equipQualityItem)(UIPackage.CreateObject("UI_Public", "equipQualityItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_type = this.GetControllerAt(0);
        }
    }
}
