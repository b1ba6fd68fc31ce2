/*
 * Typed wrapper for the artifact suit popup in UI_Popup. It caches the background, title and
 * attribute list after the base class builds its children from package XML.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PopupArtifactSuitView : GComponent
    {
        public GImage m_bg2;
        public GTextField m_title;
        public GList m_arrtiList;
        public const string URL = "ui://ipdp1w81lkgu7e";
        
        public static UI_PopupArtifactSuitView CreateInstance()
        {
            return ((UI_PopupArtifactSuitView)(UIPackage.CreateObject("UI_Popup", "PopupArtifactSuitView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_bg2 = ((GImage)(this.GetChildAt(0)));
            // Children 1 and 3 are not exposed. The indexes must follow the editor's child order.
            this.m_title = ((GTextField)(this.GetChildAt(2)));
            this.m_arrtiList = ((GList)(this.GetChildAt(4)));
        }
    }
}
