/*
 * Store window for the LuckCard package that binds a close button, a shop list, description and
 * name texts, a UI_CounterItem, price and point texts and a buy button to typed fields after
 * construction.
 */
namespace UI_LuckCard
{
    public class UI_LuckCardStoreWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GList m_shopList;
        public FairyGUI.GTextField m_selectItemDes;
        public FairyGUI.GTextField m_itemName;
        public UI_CounterItem m_guantity;
        public FairyGUI.GTextField m_totalPrice;
        public FairyGUI.GTextField m_hasCardPoint;
        public FairyGUI.GButton m_buyBtn;
        public const string URL = "ui://8zj8s8drrx6jx";

        public static UI_LuckCardStoreWindow CreateInstance()
        {
            return (UI_LuckCardStoreWindow)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "LuckCardStoreWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indexes 0 to 3, 6, 10, 12 to 14 and 16 to 17 stay unbound, and a change to child
            // order in the package moves every binding after it.
            m_closeBtn = (FairyGUI.GButton)GetChildAt(4);
            m_shopList = (FairyGUI.GList)GetChildAt(5);
            m_selectItemDes = (FairyGUI.GTextField)GetChildAt(7);
            m_itemName = (FairyGUI.GTextField)GetChildAt(8);
            // This cast requires the URL of UI_CounterItem to be registered, as
            // UI_LuckCardBinder.BindAll does.
            m_guantity = (UI_CounterItem)GetChildAt(9);
            m_totalPrice = (FairyGUI.GTextField)GetChildAt(11);
            m_hasCardPoint = (FairyGUI.GTextField)GetChildAt(15);
            m_buyBtn = (FairyGUI.GButton)GetChildAt(18);
        }
    }
}
