/*
 * Binds a gift item's buy-state controller, title and count text fields, reward list and two
 * buttons, m_buyBtn and m_GrayBtn, taken by child index.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_GiftItem : GComponent
    {
        public Controller m_buyState;
        public GTextField m_title;
        public GButton m_buyBtn;
        public GTextField m_buyCount;
        public GList m_rewardList;
        public GButton m_GrayBtn;
        public const string URL = "ui://kownytwh8lkfb";

        public static UI_GiftItem CreateInstance()
        {
            return (UI_GiftItem)UIPackage.CreateObject("UI_Privilege", "GiftItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 2 have no field; the child lookups start at index 3.
            m_buyState = GetControllerAt(0);
            m_title = (GTextField)GetChildAt(3);
            m_buyBtn = (GButton)GetChildAt(4);
            m_buyCount = (GTextField)GetChildAt(5);
            m_rewardList = (GList)GetChildAt(6);
            m_GrayBtn = (GButton)GetChildAt(7);
        }
    }
}
