/*
 * Typed wrapper for the AddButton item of the UI_Popup package. It exposes the button's text child
 * once the base class has built the children from package XML.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_AddButton : GButton
    {
        public GTextField m_btnText;
        public const string URL = "ui://ipdp1w81kvxk79";
        
        public static UI_AddButton CreateInstance()
        {
            return ((UI_AddButton)(UIPackage.CreateObject("UI_Popup", "AddButton")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 and 1 are not exposed. Index 2 must match the editor's child order.
            this.m_btnText = ((GTextField)(this.GetChildAt(2)));
        }
    }
}
