/*
 * Typed wrapper for one privilege gem shop entry. After the base class builds it from XML,
 * ConstructFromXML caches four controllers: m_limiTypeCon, m_buyCon, m_shopType and m_isRecommend.
 * It also caches the item button, the cost, discount, limitation and name texts, and the buy
 * button.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_privilegeGemShopItem : GComponent
    {
        public Controller m_limiTypeCon;
        public Controller m_buyCon;
        public Controller m_shopType;
        public Controller m_isRecommend;
        public GButton m_item;
        public GRichTextField m_oriCostText;
        public GTextField m_discountText;
        public GTextField m_limitationText;
        public GButton m_buyButton;
        public GTextField m_itemName;
        public const string URL = "ui://kownytwhtzbfr3r";
        
        public static UI_privilegeGemShopItem CreateInstance()
        {
            return ((UI_privilegeGemShopItem)(UIPackage.CreateObject("UI_Privilege", "privilegeGemShopItem")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_limiTypeCon = this.GetControllerAt(0);
            this.m_buyCon = this.GetControllerAt(1);
            this.m_shopType = this.GetControllerAt(2);
            this.m_isRecommend = this.GetControllerAt(3);
            // Children 0, 6 and 7 are not exposed. Indexes 1 to 5 match UI_privilegeShopItem,
            // which lacks the m_isRecommend controller and the name text.
            this.m_item = ((GButton)(this.GetChildAt(1)));
            this.m_oriCostText = ((GRichTextField)(this.GetChildAt(2)));
            this.m_discountText = ((GTextField)(this.GetChildAt(3)));
            this.m_limitationText = ((GTextField)(this.GetChildAt(4)));
            this.m_buyButton = ((GButton)(this.GetChildAt(5)));
            this.m_itemName = ((GTextField)(this.GetChildAt(8)));
        }
    }
}
