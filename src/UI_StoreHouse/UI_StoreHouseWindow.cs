/*
 * A store-house window with a tab controller, a main panel button, a page list and the item, pet
 * and reward page views. These are bound at children 0–4 in that order after the base layout is
 * built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_StoreHouse
{
    public class UI_StoreHouseWindow : GComponent
    {
        public Controller m_tabCutCon;
        public GButton m_mainPanel;
        public GList m_pageList;
        public UI_ItemPageView m_itemPage;
        public UI_PetPageView m_petPage;
        public UI_RewardPageView m_rewardPage;
        public const string URL = "ui://pp3mctansjtc0";

        public static UI_StoreHouseWindow CreateInstance()
        {
            return (UI_StoreHouseWindow)UIPackage.CreateObject("UI_StoreHouse", "StoreHouseWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_tabCutCon = GetControllerAt(0);
            m_mainPanel = (GButton)GetChildAt(0);
            m_pageList = (GList)GetChildAt(1);
            // These casts need UI_StoreHouseBinder.BindAll to have registered the three page
            // classes before the window is created.
            m_itemPage = (UI_ItemPageView)GetChildAt(2);
            m_petPage = (UI_PetPageView)GetChildAt(3);
            m_rewardPage = (UI_RewardPageView)GetChildAt(4);
        }
    }
}
