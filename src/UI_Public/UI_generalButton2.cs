/*
 * Wraps a button from the UI_Public package. After base construction, it caches three controllers
 * and six children by position: the loaders, image and text fields that callers use to set icons,
 * resource text and price text.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_generalButton2 : GButton
    {
        
        public Controller m_titleColorCon;
        
        public Controller m_ctrl_type;
        
        public Controller m_ctrl_price_type;
        
        public GLoader m_icon1;
        
        public GImage m_redPoint;
        
        public GRichTextField m_res_title;
        
        public GLoader m_res_icon;
        
        public GLoader m_icon_cion;
        
        public GTextField m_txt_price_tk;
        
        public const string URL = "ui://h3h6a5f0p1qkb8o";
        
        public static UI_generalButton2 CreateInstance()
        {
            return ((UI_generalButton2)(UIPackage.CreateObject("UI_Public", "generalButton2")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers 1 to 3 are bound in order, and controller 0 gets no field.
            this.m_titleColorCon = this.GetControllerAt(1);
            this.m_ctrl_type = this.GetControllerAt(2);
            this.m_ctrl_price_type = this.GetControllerAt(3);
            // Positions 0 and 2 get no field. The two children at 4 and 5 push the loader and text
            // field to 6 and 7, two places later than in UI_generalButton.
            this.m_icon1 = ((GLoader)(this.GetChildAt(1)));
            this.m_redPoint = ((GImage)(this.GetChildAt(3)));
            this.m_res_title = ((GRichTextField)(this.GetChildAt(4)));
            this.m_res_icon = ((GLoader)(this.GetChildAt(5)));
            this.m_icon_cion = ((GLoader)(this.GetChildAt(6)));
            this.m_txt_price_tk = ((GTextField)(this.GetChildAt(7)));
        }
    }
}
