/*
 * Wraps a component from the UI_Public package whose first child is a UI_TipsItem. It caches that
 * child in m_tipsItem after base construction, so callers reach the tip text through it.
 */
namespace UI_Public
{
    using FairyGUI;
    
    
    public class UI_TipsWordView : GComponent
    {
        
        public UI_TipsItem m_tipsItem;
        
        public const string URL = "ui://h3h6a5f0bdt6ya";
        
        public static UI_TipsWordView CreateInstance()
        {
            return ((UI_TipsWordView)(UIPackage.CreateObject("UI_Public", "TipsWordView")));
        }
        
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_tipsItem = ((UI_TipsItem)(this.GetChildAt(0)));
        }
    }
}
