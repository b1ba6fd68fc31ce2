/*
 * Wraps a button created from the UI_Public package. After base construction builds the children,
 * ConstructFromXML caches the loader at child position 0 in m_background.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_generalButton5 : GButton
    {
        
        public GLoader m_background;
        
        public const string URL = "ui://h3h6a5f0aypobpf";
        
        public static UI_generalButton5 CreateInstance()
        {
            return ((UI_generalButton5)(UIPackage.CreateObject("UI_Public", "generalButton5")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_background = ((GLoader)(this.GetChildAt(0)));
        }
    }
}
