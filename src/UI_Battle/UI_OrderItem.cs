/*
 * Typed binding for the OrderItem button. After the base GButton build it stores a nested
 * UI_Public.UI_PublicItem at child 0 and a text field at child 1. The first cast throws unless
 * UI_PublicItem was registered for its URL before creation.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the OrderItem component of UI_Battle.
    /// </summary>
    public class UI_OrderItem : FairyGUI.GButton
    {
        public UI_Public.UI_PublicItem m_item;
        public FairyGUI.GTextField m_txt_name;
        public const string URL = "ui://z3vqi2mxnb0g0";

        public static UI_OrderItem CreateInstance()
        {
            return (UI_OrderItem)FairyGUI.UIPackage.CreateObject("UI_Battle", "OrderItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_item = (UI_Public.UI_PublicItem)GetChildAt(0);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
