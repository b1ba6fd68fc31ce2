/*
 * Wraps a package component holding two UI_GiftRewardItem slots, each paired with a title text
 * field, and one controller. FairyGUI builds it from its package, and these parts are exposed as
 * public fields.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_BravePrayerRewardItem : GComponent
    {
        public Controller m_Lv;
        public UI_GiftRewardItem m_upItem;
        public GTextField m_upItemTitle;
        public UI_GiftRewardItem m_downItem;
        public GTextField m_downItemTitle;
        public const string URL = "ui://kownytwhhw3p12";

        public static UI_BravePrayerRewardItem CreateInstance()
        {
            return (UI_BravePrayerRewardItem)UIPackage.CreateObject("UI_Privilege", "BravePrayerRewardItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call builds the child and controller lists first, so the index lookups
            // below work only after it.
            base.ConstructFromXML(xml);

            m_Lv = GetControllerAt(0);
            m_upItem = (UI_GiftRewardItem)GetChildAt(3);
            m_upItemTitle = (GTextField)GetChildAt(4);
            m_downItem = (UI_GiftRewardItem)GetChildAt(5);
            m_downItemTitle = (GTextField)GetChildAt(6);
        }
    }
}
