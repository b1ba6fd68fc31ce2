/*
 * Same pairing as UI_CardTypeItem, but child 0 is a UI_MonthlyCardItem1 rather than a
 * UI_MonthlyCardItem; the award part at child 1 is the same UI_CardAwardItem type.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_CardTypeItem1 : GComponent
    {
        public UI_MonthlyCardItem1 m_MonthlyCardItem;
        public UI_CardAwardItem m_CardAwardItem;
        public const string URL = "ui://kownytwhutzfr3x";

        public static UI_CardTypeItem1 CreateInstance()
        {
            // The cast works only when this package item is registered to this class in FairyGUI's
            // object factory.
            return (UI_CardTypeItem1)UIPackage.CreateObject("UI_Privilege", "CardTypeItem1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_MonthlyCardItem = (UI_MonthlyCardItem1)GetChildAt(0);
            m_CardAwardItem = (UI_CardAwardItem)GetChildAt(1);
        }
    }
}
