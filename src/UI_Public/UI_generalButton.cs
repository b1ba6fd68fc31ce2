/*
 * Wraps a button from the UI_Public package. After base construction, it caches two controllers
 * and four children (two loaders, an image and a text field) by position, so callers can switch
 * states and set icons and text.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_generalButton : GButton
    {
        
        public Controller m_titleColorCon;
        
        public Controller m_ctrl_price_type;
        
        public GLoader m_icon1;
        
        public GImage m_redPoint;
        
        public GLoader m_icon_cion;
        
        public GTextField m_txt_price_tk;
        
        public const string URL = "ui://h3h6a5f0pa1vi3";
        
        public static UI_generalButton CreateInstance()
        {
            return ((UI_generalButton)(UIPackage.CreateObject("UI_Public", "generalButton")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers 1 and 2 are bound, and controller 0 gets no field.
            this.m_titleColorCon = this.GetControllerAt(1);
            this.m_ctrl_price_type = this.GetControllerAt(2);
            // Positions 0 and 2 get no field, and a change in child order can make these casts
            // throw or bind the wrong child.
            this.m_icon1 = ((GLoader)(this.GetChildAt(1)));
            this.m_redPoint = ((GImage)(this.GetChildAt(3)));
            this.m_icon_cion = ((GLoader)(this.GetChildAt(4)));
            this.m_txt_price_tk = ((GTextField)(this.GetChildAt(5)));
        }
    }
}
