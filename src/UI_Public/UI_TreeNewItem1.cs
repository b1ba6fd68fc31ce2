/*
 * Wraps a button from the UI_Public package. After base construction, it caches four controllers
 * and four children (two images and two text fields) by position, so callers can switch states and
 * set the time texts.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeNewItem1 : GButton
    {
        
        public Controller m_btnState;
        
        public Controller m_ctrl_done;
        
        public Controller m_isShowTime;
        
        public Controller m_isShowDayCon;
        
        public GImage m_bg;
        
        public GImage m_redpoint;
        
        public GRichTextField m_time;
        
        public GTextField m_dayTime;
        
        public const string URL = "ui://h3h6a5f0iowcbnh";
        
        public static UI_TreeNewItem1 CreateInstance()
        {
            return ((UI_TreeNewItem1)(UIPackage.CreateObject("UI_Public", "TreeNewItem1")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers 1 to 4 are bound in order, and controller 0 gets no field.
            this.m_btnState = this.GetControllerAt(1);
            this.m_ctrl_done = this.GetControllerAt(2);
            this.m_isShowTime = this.GetControllerAt(3);
            this.m_isShowDayCon = this.GetControllerAt(4);
            // Children at positions 1 to 4, 6 and 8 get no field, and any change to the child
            // order breaks these casts.
            this.m_bg = ((GImage)(this.GetChildAt(0)));
            this.m_redpoint = ((GImage)(this.GetChildAt(5)));
            this.m_time = ((GRichTextField)(this.GetChildAt(7)));
            this.m_dayTime = ((GTextField)(this.GetChildAt(9)));
        }
    }
}
