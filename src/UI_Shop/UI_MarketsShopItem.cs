/*
 * Binds the MarketsShopItem cell of UI_Shop. It holds status, limited-time and purchase-limit
 * controllers, a currency icon, and text fields for the name, count, discount, bought count and
 * limit description. FairyGUI calls ConstructFromXML after building it, and the override caches
 * each element by index.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the MarketsShopItem component of UI_Shop.
    /// </summary>
    public class UI_MarketsShopItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_buyCountText;
        public FairyGUI.GTextField m_count;
        public FairyGUI.GTextField m_discountText;
        public UI_Public.UI_ItemPublicFrame m_item;
        public FairyGUI.Controller m_itemStatus;
        public FairyGUI.Controller m_limitTimeCtrl;
        public FairyGUI.GLoader m_moneyIcon;
        public FairyGUI.GTextField m_name;
        public FairyGUI.Controller m_purchaseLimit;
        public FairyGUI.GTextField m_purchaseLimitDoc;
        public const string URL = "ui://u7shq2panugti";

        public static UI_MarketsShopItem CreateInstance()
        {
            return (UI_MarketsShopItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "MarketsShopItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Three controllers at indexes 0 to 2, independent of the child indexes below.
            m_itemStatus = GetControllerAt(0);
            m_limitTimeCtrl = GetControllerAt(1);
            m_purchaseLimit = GetControllerAt(2);
            m_buyCountText = (FairyGUI.GTextField)GetChildAt(0);
            m_count = (FairyGUI.GTextField)GetChildAt(1);
            m_discountText = (FairyGUI.GTextField)GetChildAt(2);
            // The item frame comes from the UI_Public package, so UI_Public.UI_ItemPublicFrame
            // must be registered for its own URL; UI_ShopBinder.BindAll does not include it.
            m_item = (UI_Public.UI_ItemPublicFrame)GetChildAt(3);
            m_moneyIcon = (FairyGUI.GLoader)GetChildAt(4);
            m_name = (FairyGUI.GTextField)GetChildAt(5);
            m_purchaseLimitDoc = (FairyGUI.GTextField)GetChildAt(6);
        }
    }
}
