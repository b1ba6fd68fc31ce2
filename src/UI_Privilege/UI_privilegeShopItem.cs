/*
 * Typed wrapper for one privilege shop entry. After the base class builds the children from XML,
 * it caches the m_limiTypeCon, m_buyCon and m_shopType controllers. It also caches the item
 * button, the cost, discount and limitation texts, and the buy button.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_privilegeShopItem : GComponent
    {
        public Controller m_limiTypeCon;
        public Controller m_buyCon;
        public Controller m_shopType;
        public GButton m_item;
        public GRichTextField m_oriCostText;
        public GTextField m_discountText;
        public GTextField m_limitationText;
        public GButton m_buyButton;
        public const string URL = "ui://kownytwhl7mxr3l";
        
        public static UI_privilegeShopItem CreateInstance()
        {
            return ((UI_privilegeShopItem)(UIPackage.CreateObject("UI_Privilege", "privilegeShopItem")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_limiTypeCon = this.GetControllerAt(0);
            this.m_buyCon = this.GetControllerAt(1);
            this.m_shopType = this.GetControllerAt(2);
            // Child 0 is not exposed. Every index must follow the editor's child order, or the
            // casts throw at runtime.
            this.m_item = ((GButton)(this.GetChildAt(1)));
            this.m_oriCostText = ((GRichTextField)(this.GetChildAt(2)));
            this.m_discountText = ((GTextField)(this.GetChildAt(3)));
            this.m_limitationText = ((GTextField)(this.GetChildAt(4)));
            this.m_buyButton = ((GButton)(this.GetChildAt(5)));
        }
    }
}
