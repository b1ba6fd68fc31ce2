/*
 * Typed button wrapper for a setting switch in UI_Popup. It exposes its select controller after
 * the base class builds it from XML.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_SettingSwicth : GButton
    {
        public Controller m_select;
        public const string URL = "ui://ipdp1w81gx5w65";
        
        public static UI_SettingSwicth CreateInstance()
        {
            return ((UI_SettingSwicth)(UIPackage.CreateObject("UI_Popup", "SettingSwicth")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller index 1 is the one exposed; index 0 is not cached here.
            this.m_select = this.GetControllerAt(1);
        }
    }
}
