/*
 * Wraps a button from the UI_Public package. After base construction, it caches its second
 * controller, the item frame at child position 0 and the text field at position 2.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_gemMaterItem : GButton
    {
        
        public Controller m_textCon;
        
        public UI_ItemPublicFrame m_item;
        
        public GTextField m_num;
        
        public const string URL = "ui://h3h6a5f0g5d727";
        
        public static UI_gemMaterItem CreateInstance()
        {
            return ((UI_gemMaterItem)(UIPackage.CreateObject("UI_Public", "gemMaterItem")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller 0 gets no field.
            this.m_textCon = this.GetControllerAt(1);
            this.m_item = ((UI_ItemPublicFrame)(this.GetChildAt(0)));
            this.m_num = ((GTextField)(this.GetChildAt(2)));
        }
    }
}
