/*
 * Typed label wrapper for a help tip entry in UI_Popup. It exposes its rich text content, the
 * first child, after GLabel's ConstructFromXML has built it.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_HelpTipsItem : GLabel
    {
        public GRichTextField m_content;
        public const string URL = "ui://ipdp1w81dugx63";
        
        public static UI_HelpTipsItem CreateInstance()
        {
            return ((UI_HelpTipsItem)(UIPackage.CreateObject("UI_Popup", "HelpTipsItem")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_content = ((GRichTextField)(this.GetChildAt(0)));
        }
    }
}
