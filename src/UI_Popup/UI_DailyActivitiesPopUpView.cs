/*
 * Typed wrapper for the daily activity popup in UI_Popup. ConstructFromXML lets the base class
 * build the children and controllers from package XML. It then caches two controllers and six
 * children by index so callers can set text, state and list contents.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_DailyActivitiesPopUpView : GComponent
    {
        public Controller m_finishCtrl;
        public Controller m_LvCtrl;
        public GImage m_bg1;
        public GImage m_bg2;
        public GRichTextField m_levelText;
        public GRichTextField m_taskDescText;
        public GButton m_btnJoin;
        public GList m_itemList;
        public const string URL = "ui://ipdp1w81jbu7q";
        
        public static UI_DailyActivitiesPopUpView CreateInstance()
        {
            return ((UI_DailyActivitiesPopUpView)(UIPackage.CreateObject("UI_Popup", "DailyActivitiesPopUpView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_finishCtrl = this.GetControllerAt(0);
            this.m_LvCtrl = this.GetControllerAt(1);
            this.m_bg1 = ((GImage)(this.GetChildAt(0)));
            this.m_bg2 = ((GImage)(this.GetChildAt(1)));
            this.m_levelText = ((GRichTextField)(this.GetChildAt(2)));
            this.m_taskDescText = ((GRichTextField)(this.GetChildAt(3)));
            this.m_btnJoin = ((GButton)(this.GetChildAt(4)));
            // Child index 5 is not exposed. Every index here must match the editor's order, or the
            // casts throw at runtime.
            this.m_itemList = ((GList)(this.GetChildAt(6)));
        }
    }
}
