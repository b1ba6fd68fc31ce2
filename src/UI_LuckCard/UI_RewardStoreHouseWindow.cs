/*
 * Store-house window that binds a close button, an item list, a description text, a current-item
 * button, four action buttons and a selection count text from fixed child positions once FairyGUI
 * constructs the component.
 */
using FairyGUI;

namespace UI_LuckCard
{
    public class UI_RewardStoreHouseWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        /// <summary>
        /// The fields mix the short names from the using directive with fully qualified names, and
        /// both forms refer to the same FairyGUI types.
        /// </summary>
        public GList m_itemList;
        public GTextField m_itemDes;
        public GButton m_curItem;
        public GButton m_oneKeyGetBtn;
        public GButton m_getBtn;
        public GButton m_giveUpBtn;
        public GButton m_sortUpBtn;
        public GTextField m_selectCount;
        public const string URL = "ui://8zj8s8drrx6jz";

        public static UI_RewardStoreHouseWindow CreateInstance()
        {
            return (UI_RewardStoreHouseWindow)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "RewardStoreHouseWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The bound indexes are 4 to 12 and 14, while indexes 0 to 3 and 13 stay unbound.
            m_closeBtn = (FairyGUI.GButton)GetChildAt(4);
            m_itemList = (FairyGUI.GList)GetChildAt(5);
            m_itemDes = (FairyGUI.GTextField)GetChildAt(7);
            m_curItem = (FairyGUI.GButton)GetChildAt(8);
            m_oneKeyGetBtn = (FairyGUI.GButton)GetChildAt(9);
            m_getBtn = (FairyGUI.GButton)GetChildAt(10);
            m_giveUpBtn = (FairyGUI.GButton)GetChildAt(11);
            m_sortUpBtn = (FairyGUI.GButton)GetChildAt(12);
            m_selectCount = (FairyGUI.GTextField)GetChildAt(14);
        }
    }
}
