/*
 * Typed wrapper for the privilege shop panel. ConstructFromXML lets the base class build children
 * from XML, then caches the title controller, tips button, shop item list and update button by
 * index.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PrivilegeShopView : GComponent
    {
        public Controller m_titleCon;
        public GButton m_tipsButton;
        public GList m_privilegeShopItemList;
        public GButton m_updateButton;
        public const string URL = "ui://kownytwhl7mxr3f";
        
        public static UI_PrivilegeShopView CreateInstance()
        {
            return ((UI_PrivilegeShopView)(UIPackage.CreateObject("UI_Privilege", "PrivilegeShopView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_titleCon = this.GetControllerAt(0);
            // Indexes 2, 4 and 5 must match the editor's child order; a mismatch makes the casts
            // throw.
            this.m_tipsButton = ((GButton)(this.GetChildAt(2)));
            this.m_privilegeShopItemList = ((GList)(this.GetChildAt(4)));
            this.m_updateButton = ((GButton)(this.GetChildAt(5)));
        }
    }
}
