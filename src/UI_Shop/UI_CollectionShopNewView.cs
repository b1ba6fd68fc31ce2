/*
 * Binds the CollectionShopNewView page of UI_Shop. It holds the item list, a sub-category list
 * with its controller, and the selected item's name, description and owned count. It also holds
 * the price with its cost icon, a quantity counter and the buy button. FairyGUI calls
 * ConstructFromXML after building the object, and the override fills the fields by index.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the CollectionShopNewView component of UI_Shop.
    /// </summary>
    public class UI_CollectionShopNewView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_buyBtn;
        public FairyGUI.GLoader m_costIcon;
        public UI_Counter m_counter;
        public FairyGUI.Controller m_ctrl_sub;
        public FairyGUI.GComponent m_item;
        public FairyGUI.GList m_list_subs;
        public FairyGUI.GTextField m_ownNum;
        public FairyGUI.GTextField m_price;
        public FairyGUI.GTextField m_shopItemDes;
        public FairyGUI.GList m_shopItemList2;
        public FairyGUI.GTextField m_shopItemName;
        public const string URL = "ui://u7shq2pan3ahv";

        public static UI_CollectionShopNewView CreateInstance()
        {
            return (UI_CollectionShopNewView)FairyGUI.UIPackage.CreateObject("UI_Shop", "CollectionShopNewView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The sub controller is the only controller, at index 0.
            m_ctrl_sub = GetControllerAt(0);
            m_buyBtn = (FairyGUI.GButton)GetChildAt(0);
            m_costIcon = (FairyGUI.GLoader)GetChildAt(1);
            // The counter is cast to UI_Counter, so that class must be registered for its URL
            // before this view is created, which UI_ShopBinder.BindAll does.
            m_counter = (UI_Counter)GetChildAt(2);
            m_item = (FairyGUI.GComponent)GetChildAt(3);
            m_list_subs = (FairyGUI.GList)GetChildAt(4);
            m_ownNum = (FairyGUI.GTextField)GetChildAt(5);
            m_price = (FairyGUI.GTextField)GetChildAt(6);
            m_shopItemDes = (FairyGUI.GTextField)GetChildAt(7);
            m_shopItemList2 = (FairyGUI.GList)GetChildAt(8);
            m_shopItemName = (FairyGUI.GTextField)GetChildAt(9);
        }
    }
}
