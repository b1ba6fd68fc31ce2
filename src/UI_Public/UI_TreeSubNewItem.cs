/*
 * Wraps a button from the UI_Public package. After base construction, it caches two controllers
 * plus an item frame, a text field and an image at child positions 2 to 4.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TreeSubNewItem : GButton
    {
        
        public Controller m_isShowHeadCon;
        
        public Controller m_ctrl_done;
        
        public UI_ItemPublicFrame m_item;
        
        public GTextField m_titleText;
        
        public GImage m_redpoint;
        
        public const string URL = "ui://h3h6a5f0r1xcbkm";
        
        public static UI_TreeSubNewItem CreateInstance()
        {
            return ((UI_TreeSubNewItem)(UIPackage.CreateObject("UI_Public", "TreeSubNewItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controllers 1 and 2 are bound in that order, and controller 0 gets no field.
            this.m_isShowHeadCon = this.GetControllerAt(1);
            this.m_ctrl_done = this.GetControllerAt(2);
            this.m_item = ((UI_ItemPublicFrame)(this.GetChildAt(2)));
            this.m_titleText = ((GTextField)(this.GetChildAt(3)));
            this.m_redpoint = ((GImage)(this.GetChildAt(4)));
        }
    }
}
