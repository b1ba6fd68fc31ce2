/*
 * Binds a gift button with a price-type controller, an item button, four text fields and a get
 * button. CreateInstance builds it from the package, and ConstructFromXML then stores each part by
 * position.
 */
namespace UI_Activitys
{
    using FairyGUI;

    /// <summary>
    /// Generated from FairyGUI
    /// </summary>	
    public class UI_newQuotaGiftButton : GButton
    {
        public Controller m_ctrl_price_type;
        public GButton m_item;
        public GTextField m_originalCostText;
        public GTextField m_discountText;
        public GTextField m_nameText;
        public GButton m_getButton;
        public GTextField m_descText;
        public const string URL = "ui://br60o1wy6qmgrbaq";

        public static UI_newQuotaGiftButton CreateInstance()
        {
            return (UI_newQuotaGiftButton)UIPackage.CreateObject("UI_Activitys", "newQuotaGiftButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 is not bound. Children 0–2 are also skipped, so the child
            // bindings start at index 3.
            this.m_ctrl_price_type = this.GetControllerAt(1);
            this.m_item = (GButton)this.GetChildAt(3);
            this.m_originalCostText = (GTextField)this.GetChildAt(4);
            this.m_discountText = (GTextField)this.GetChildAt(5);
            this.m_nameText = (GTextField)this.GetChildAt(6);
            this.m_getButton = (GButton)this.GetChildAt(7);
            this.m_descText = (GTextField)this.GetChildAt(8);
        }
    }
}
