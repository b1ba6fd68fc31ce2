/*
 * Wraps a component from the UI_Public package. After base construction, it caches its first two
 * controllers and its first seven children in order, so callers can switch the controllers and
 * fill the text fields, nested view and loader.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_itemDetailsShowItem : GComponent
    {
        
        public Controller m_isShowGem;
        
        public Controller m_isShowSuitCon;
        
        public GRichTextField m_desText;
        
        public UI_GemMessageView m_gemView;
        
        public GRichTextField m_gemAttriText;
        
        public GTextField m_suitName;
        
        public GLoader m_lookIcon;
        
        public GRichTextField m_suitText;
        
        public GRichTextField m_createName;
        
        public const string URL = "ui://h3h6a5f0lkgu7c";
        
        public static UI_itemDetailsShowItem CreateInstance()
        {
            return ((UI_itemDetailsShowItem)(UIPackage.CreateObject("UI_Public", "itemDetailsShowItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_isShowGem = this.GetControllerAt(0);
            this.m_isShowSuitCon = this.GetControllerAt(1);
            // Children 0 to 6 map one to one onto fields, so inserting a child before position 6
            // shifts every later binding.
            this.m_desText = ((GRichTextField)(this.GetChildAt(0)));
            // The cast requires child 1 to be a UI_GemMessageView, and any other component type
            // throws InvalidCastException.
            this.m_gemView = ((UI_GemMessageView)(this.GetChildAt(1)));
            this.m_gemAttriText = ((GRichTextField)(this.GetChildAt(2)));
            this.m_suitName = ((GTextField)(this.GetChildAt(3)));
            this.m_lookIcon = ((GLoader)(this.GetChildAt(4)));
            this.m_suitText = ((GRichTextField)(this.GetChildAt(5)));
            this.m_createName = ((GRichTextField)(this.GetChildAt(6)));
        }
    }
}
