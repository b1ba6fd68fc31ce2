/*
 * Binds a qixiExchangeShopItem button. It holds two controllers, m_typeCon and m_isOneBoyCon, and
 * the children at indices 1 to 5: purchase count, item button, item name, resource icon and
 * resource title.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_qixiExchangeShopItem : GButton
    {
        public Controller m_typeCon;
        public Controller m_isOneBoyCon;
        public GTextField m_purchaseNum;
        public GButton m_item;
        public GTextField m_itemName;
        public GLoader m_resourceIcon;
        public GTextField m_resourceTitle;

        public const string URL = "ui://icm5cc7sk66urbd9";

        public static UI_qixiExchangeShopItem CreateInstance()
        {
            return (UI_qixiExchangeShopItem)UIPackage.CreateObject("UI_LimitActivity", "qixiExchangeShopItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is left unbound, so m_typeCon and m_isOneBoyCon are the second and
            // third controllers.
            m_typeCon = GetControllerAt(1);
            m_isOneBoyCon = GetControllerAt(2);
            // Child 0 is skipped, and these indices must match the component's child order.
            m_purchaseNum = (GTextField)GetChildAt(1);
            m_item = (GButton)GetChildAt(2);
            m_itemName = (GTextField)GetChildAt(3);
            m_resourceIcon = (GLoader)GetChildAt(4);
            m_resourceTitle = (GTextField)GetChildAt(5);
        }
    }
}
