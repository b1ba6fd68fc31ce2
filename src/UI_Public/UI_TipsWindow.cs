/*
 * Wraps a component from the UI_Public package whose first child is a UI_TipsWordView.
 * ConstructFromXML caches that view and the first controller once base construction has built
 * both.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TipsWindow : GComponent
    {
        
        public Controller m_tipsCtrl;
        
        public UI_TipsWordView m_tipsView;
        
        public const string URL = "ui://h3h6a5f0se3gin";
        
        public static UI_TipsWindow CreateInstance()
        {
            return ((UI_TipsWindow)(UIPackage.CreateObject("UI_Public", "TipsWindow")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_tipsCtrl = this.GetControllerAt(0);
            this.m_tipsView = ((UI_TipsWordView)(this.GetChildAt(0)));
        }
    }
}
