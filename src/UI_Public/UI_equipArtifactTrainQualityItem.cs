/*
 * Wraps a button from the UI_Public package. After base construction, it caches its first
 * controller and its first child, a loader, so callers can switch the state and set the icon.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_equipArtifactTrainQualityItem : GButton
    {
        
        public Controller m_qualityCon;
        
        public GLoader m_itemIcon;
        
        public const string URL = "ui://h3h6a5f0lkgurbwd";
        
        public static UI_equipArtifactTrainQualityItem CreateInstance()
        {
            return ((UI_equipArtifactTrainQualityItem)(UIPackage.CreateObject("UI_Public", "equipArtifactTrainQualityItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_qualityCon = this.GetControllerAt(0);
            this.m_itemIcon = ((GLoader)(this.GetChildAt(0)));
        }
    }
}
