/*
 * Typed wrapper for the player tips popup in UI_Popup. It caches a type controller, a shield
 * switch, and the player name and stall lists after the base class builds its children.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PopupPlayerTipsView : GComponent
    {
        public Controller m_isShowTypeCon;
        public UI_SettingSwicth m_shieldPlayerBtn;
        public GList m_playerNameList;
        public GList m_stallList;
        public const string URL = "ui://ipdp1w81gx5w64";
        
        public static UI_PopupPlayerTipsView CreateInstance()
        {
            return ((UI_PopupPlayerTipsView)(UIPackage.CreateObject("UI_Popup", "PopupPlayerTipsView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_isShowTypeCon = this.GetControllerAt(0);
            // The cast to UI_SettingSwicth depends on UI_PopupBinder.BindAll having registered
            // that type before this view is created.
            this.m_shieldPlayerBtn = ((UI_SettingSwicth)(this.GetChildAt(2)));
            this.m_playerNameList = ((GList)(this.GetChildAt(3)));
            this.m_stallList = ((GList)(this.GetChildAt(7)));
        }
    }
}
