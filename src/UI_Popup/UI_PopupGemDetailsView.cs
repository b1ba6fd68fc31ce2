/*
 * Typed wrapper for the gem details popup in UI_Popup. It exposes the background image at child 0
 * and the gem details list at child 1 once the base class has built them from XML.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PopupGemDetailsView : GComponent
    {
        public GImage m_bg2;
        public GList m_gemDetailsList;
        public const string URL = "ui://ipdp1w81lkgu7d";
        
        public static UI_PopupGemDetailsView CreateInstance()
        {
            return ((UI_PopupGemDetailsView)(UIPackage.CreateObject("UI_Popup", "PopupGemDetailsView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_bg2 = ((GImage)(this.GetChildAt(0)));
            this.m_gemDetailsList = ((GList)(this.GetChildAt(1)));
        }
    }
}
