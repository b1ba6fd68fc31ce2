/*
 * Wraps the "FoundItemWindow" item of UI_Common. CreateInstance only returns this type if the
 * UI_Common binder has registered URL first. ConstructFromXML calls the base builder before
 * reading any child, because the controllers and children exist only after that call. It then
 * caches two controllers and ten children, which include the tab and item lists, the cost number
 * and icon, and the found button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_FoundItemWindow : GComponent
    {
        public Controller m_isHasItem;
        public Controller m_selelctItem;
        public GButton m_Bg;
        public GComponent m_cnt_resource;
        public GList m_tabList;
        public GList m_itemList;
        public GTextField m_noItem;
        public GTextField m_costNum;
        public GLoader m_costIcon;
        public GGroup m_Diamond;
        public GButton m_found;
        public GTextField m_noSelect;

        public const string URL = "ui://seamzlysrbjz9y";

        public static UI_FoundItemWindow CreateInstance()
        {
            return (UI_FoundItemWindow)UIPackage.CreateObject("UI_Common", "FoundItemWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isHasItem = GetControllerAt(0);
            m_selelctItem = GetControllerAt(1);
            // Indices 3, 5, 6, 7, 9 and 14 are not cached. Inserting or removing a child in the
            // package shifts every later index used below.
            m_Bg = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            m_tabList = (GList)GetChildAt(2);
            m_itemList = (GList)GetChildAt(4);
            m_noItem = (GTextField)GetChildAt(8);
            m_costNum = (GTextField)GetChildAt(10);
            m_costIcon = (GLoader)GetChildAt(11);
            m_Diamond = (GGroup)GetChildAt(12);
            m_found = (GButton)GetChildAt(13);
            m_noSelect = (GTextField)GetChildAt(15);
        }
    }
}
