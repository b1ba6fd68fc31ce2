/*
 * Pairs a UI_MonthlyCardItem at child 0 with a UI_CardAwardItem at child 1, so one object gives
 * access to both parts of a card entry.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_CardTypeItem : GComponent
    {
        public UI_MonthlyCardItem m_MonthlyCardItem;
        public UI_CardAwardItem m_CardAwardItem;
        public const string URL = "ui://kownytwhgj71r1h";

        public static UI_CardTypeItem CreateInstance()
        {
            return (UI_CardTypeItem)UIPackage.CreateObject("UI_Privilege", "CardTypeItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Both casts throw if the layout's first two children change type or order.
            m_MonthlyCardItem = (UI_MonthlyCardItem)GetChildAt(0);
            m_CardAwardItem = (UI_CardAwardItem)GetChildAt(1);
        }
    }
}
