/*
 * Wraps a component from the UI_Public package containing two lists. After base construction
 * builds them, child 0 is cached in m_list_bg and child 1 in m_list_cell.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_cnt_bar_wind : GComponent
    {
        
        public GList m_list_bg;
        
        public GList m_list_cell;
        
        public const string URL = "ui://h3h6a5f0e3dh26";
        
        public static UI_cnt_bar_wind CreateInstance()
        {
            return ((UI_cnt_bar_wind)(UIPackage.CreateObject("UI_Public", "cnt_bar_wind")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_list_bg = ((GList)(this.GetChildAt(0)));
            this.m_list_cell = ((GList)(this.GetChildAt(1)));
        }
    }
}
