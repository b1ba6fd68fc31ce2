/*
 * Binds three reward slots from children 3 to 8 of the package layout. Each slot is a
 * UI_GiftRewardItem followed by its title text field.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_ComPrayerRewardChoose : GComponent
    {
        public UI_GiftRewardItem m_Item1;
        public GTextField m_ItemTitle1;
        public UI_GiftRewardItem m_Item3;
        public GTextField m_ItemTitle3;
        public UI_GiftRewardItem m_Item2;
        public GTextField m_ItemTitle2;
        public const string URL = "ui://kownytwhlwcd17";

        public static UI_ComPrayerRewardChoose CreateInstance()
        {
            return (UI_ComPrayerRewardChoose)UIPackage.CreateObject("UI_Privilege", "ComPrayerRewardChoose");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Item1 = (UI_GiftRewardItem)GetChildAt(3);
            m_ItemTitle1 = (GTextField)GetChildAt(4);
            // The field numbers do not follow child order: child 5 is m_Item3 and child 7 is
            // m_Item2, so the layout order is Item1, Item3, Item2.
            m_Item3 = (UI_GiftRewardItem)GetChildAt(5);
            m_ItemTitle3 = (GTextField)GetChildAt(6);
            m_Item2 = (UI_GiftRewardItem)GetChildAt(7);
            m_ItemTitle2 = (GTextField)GetChildAt(8);
        }
    }
}
