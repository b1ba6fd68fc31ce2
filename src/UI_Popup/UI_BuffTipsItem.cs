/*
 * Typed wrapper for one buff tip row in UI_Popup. After the base class builds the children from
 * XML, ConstructFromXML caches the content, icon, title and time elements by child index so
 * callers can fill them.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_BuffTipsItem : GComponent
    {
        public GRichTextField m_txt_content;
        public GLoader m_icon;
        public GTextField m_txt_title;
        public GTextField m_txt_time;
        public const string URL = "ui://ipdp1w81qhg26m";
        
        public static UI_BuffTipsItem CreateInstance()
        {
            return ((UI_BuffTipsItem)(UIPackage.CreateObject("UI_Popup", "BuffTipsItem")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_txt_content = ((GRichTextField)(this.GetChildAt(0)));
            // Index 1 is skipped. The indexes follow the editor's child order, so reordering
            // children there means changing these casts.
            this.m_icon = ((GLoader)(this.GetChildAt(2)));
            this.m_txt_title = ((GTextField)(this.GetChildAt(3)));
            this.m_txt_time = ((GTextField)(this.GetChildAt(4)));
        }
    }
}
