/*
 * Wraps a component from the UI_Public package. After base construction, it caches its first
 * controller and its first child, a text field, so callers can switch its state and set the text.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_petAptitudeTextItem : GComponent
    {
        
        public Controller m_levelCon;
        
        public GTextField m_title;
        
        public const string URL = "ui://h3h6a5f0cc39bnm";
        
        public static UI_petAptitudeTextItem CreateInstance()
        {
            return ((UI_petAptitudeTextItem)(UIPackage.CreateObject("UI_Public", "petAptitudeTextItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_levelCon = this.GetControllerAt(0);
            this.m_title = ((GTextField)(this.GetChildAt(0)));
        }
    }
}
