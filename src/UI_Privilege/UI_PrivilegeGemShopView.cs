/*
 * Typed wrapper for the privilege gem shop panel. It caches a title controller, a tips button, the
 * shop item list and an update button after the base class builds the children from XML.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PrivilegeGemShopView : GComponent
    {
        public Controller m_titleCon;
        public GButton m_tipsButton;
        public GList m_privilegeShopItemList;
        public GButton m_updateButton;
        public const string URL = "ui://kownytwhtzbfr3q";
        
        public static UI_PrivilegeGemShopView CreateInstance()
        {
            return ((UI_PrivilegeGemShopView)(UIPackage.CreateObject("UI_Privilege", "PrivilegeGemShopView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_titleCon = this.GetControllerAt(0);
            // Children 0, 1 and 3 are not exposed. The layout mirrors UI_PrivilegeShopView index
            // for index.
            this.m_tipsButton = ((GButton)(this.GetChildAt(2)));
            this.m_privilegeShopItemList = ((GList)(this.GetChildAt(4)));
            this.m_updateButton = ((GButton)(this.GetChildAt(5)));
        }
    }
}
