/*
 * Typed wrapper for the pet nature attribute tip in UI_Popup. It holds a background image at child
 * 0 and a description text at child 1, both cached after the base class builds them from XML.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PetNatureAttrisTipsView : GComponent
    {
        public GImage m_bg1;
        public GTextField m_txt_desc;
        public const string URL = "ui://ipdp1w81j4g76n";
        
        public static UI_PetNatureAttrisTipsView CreateInstance()
        {
            return ((UI_PetNatureAttrisTipsView)(UIPackage.CreateObject("UI_Popup", "PetNatureAttrisTipsView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_bg1 = ((GImage)(this.GetChildAt(0)));
            this.m_txt_desc = ((GTextField)(this.GetChildAt(1)));
        }
    }
}
