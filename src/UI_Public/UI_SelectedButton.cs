/*
 * Wraps a button created from the UI_Public package by resource name. ConstructFromXML lets base
 * construction build the children, then caches the image at child position 2 in m_duiHao.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_SelectedButton : GButton
    {
        
        public GImage m_duiHao;
        
        public const string URL = "ui://h3h6a5f0rpj4if";
        
        public static UI_SelectedButton CreateInstance()
        {
            return ((UI_SelectedButton)(UIPackage.CreateObject("UI_Public", "SelectedButton")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_duiHao = ((GImage)(this.GetChildAt(2)));
        }
    }
}
