/*
 * Typed wrapper for an artifact development tip item in UI_Popup. ConstructFromXML lets the base
 * class build children from XML, then caches the background at index 0 and the tip text at index
 * 1.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PopupArtifactDevelopItemView : GComponent
    {
        public GImage m_bg;
        public GTextField m_tipsText;
        public const string URL = "ui://ipdp1w81r7v47g";
        
        public static UI_PopupArtifactDevelopItemView CreateInstance()
        {
            return ((UI_PopupArtifactDevelopItemView)(UIPackage.CreateObject("UI_Popup", "PopupArtifactDevelopItemView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_bg = ((GImage)(this.GetChildAt(0)));
            this.m_tipsText = ((GTextField)(this.GetChildAt(1)));
        }
    }
}
