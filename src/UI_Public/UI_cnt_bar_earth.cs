/*
 * Wraps a component from the UI_Public package that holds two lists. After base construction has
 * built them, it caches the first child in m_list_bg and the second in m_list_cell.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_cnt_bar_earth : GComponent
    {
        
        public GList m_list_bg;
        
        public GList m_list_cell;
        
        public const string URL = "ui://h3h6a5f0e3dh23";
        
        public static UI_cnt_bar_earth CreateInstance()
        {
            return ((UI_cnt_bar_earth)(UIPackage.CreateObject("UI_Public", "cnt_bar_earth")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_list_bg = ((GList)(this.GetChildAt(0)));
            this.m_list_cell = ((GList)(this.GetChildAt(1)));
        }
    }
}
