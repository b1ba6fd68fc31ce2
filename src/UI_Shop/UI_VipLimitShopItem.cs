/*
 * Binds the UI_Shop VipLimitShopItem component: CreateInstance builds it from the package, and
 * ConstructFromXML fills its eight fields by index.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the VipLimitShopItem component of UI_Shop.
    /// </summary>
    public class UI_VipLimitShopItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_buyCountText;
        public FairyGUI.GTextField m_countprice;
        public FairyGUI.GTextField m_discountText;
        public FairyGUI.GComponent m_item;
        public FairyGUI.Controller m_itemStatus;
        public FairyGUI.GLoader m_moneyIcon;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GTextField m_price;
        public const string URL = "ui://u7shq2panrj2p";

        public static UI_VipLimitShopItem CreateInstance()
        {
            return (UI_VipLimitShopItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "VipLimitShopItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are indexed separately, so controller 0 and child 0 are
            // different objects.
            m_itemStatus = GetControllerAt(0);
            // Children are read by their positions 0 to 6 in the component's layout; each cast
            // throws if the child at that index has another type.
            m_buyCountText = (FairyGUI.GTextField)GetChildAt(0);
            m_countprice = (FairyGUI.GTextField)GetChildAt(1);
            m_discountText = (FairyGUI.GTextField)GetChildAt(2);
            m_item = (FairyGUI.GComponent)GetChildAt(3);
            m_moneyIcon = (FairyGUI.GLoader)GetChildAt(4);
            m_name = (FairyGUI.GTextField)GetChildAt(5);
            m_price = (FairyGUI.GTextField)GetChildAt(6);
        }
    }
}
