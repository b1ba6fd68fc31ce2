/*
 * Binds a quotaGiftButton's type and price-type controllers. It also binds the children at indices
 * 3 to 7, in order: an item button, the original cost, discount and price texts, and a get button.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_quotaGiftButton : GButton
    {
        public Controller m_ctrl_type;
        public Controller m_ctrl_price_type;
        public GButton m_item;
        public GTextField m_originalCostText;
        public GTextField m_discountText;
        public GTextField m_priceText;
        public GButton m_getButton;

        public const string URL = "ui://icm5cc7s1041rb8o";

        public static UI_quotaGiftButton CreateInstance()
        {
            return (UI_quotaGiftButton)UIPackage.CreateObject("UI_LimitActivity", "quotaGiftButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and children 0 to 2 are left unbound, so the first bound controller is
            // index 1.
            m_ctrl_type = GetControllerAt(1);
            m_ctrl_price_type = GetControllerAt(2);
            m_item = (GButton)GetChildAt(3);
            m_originalCostText = (GTextField)GetChildAt(4);
            m_discountText = (GTextField)GetChildAt(5);
            m_priceText = (GTextField)GetChildAt(6);
            m_getButton = (GButton)GetChildAt(7);
        }
    }
}
