/*
 * The item page, which UI_StoreHouseWindow embeds as child 2. It binds a page controller, two sort
 * buttons and three lists by position after the base layout is built.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_StoreHouse
{
    public class UI_ItemPageView : GComponent
    {
        public Controller m_pageCtrl;
        public GButton m_sortStoreHouseBtn;
        public GButton m_sortItemBtn;
        public GList m_storeHouseList;
        public GList m_pageList;
        public GList m_bagList;
        public const string URL = "ui://pp3mctansjtc2";

        public static UI_ItemPageView CreateInstance()
        {
            return (UI_ItemPageView)UIPackage.CreateObject("UI_StoreHouse", "ItemPageView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_pageCtrl = GetControllerAt(0);
            // Children 0 and 1 stay unbound. Indices 2–6 must keep this order in the layout or the
            // casts below fail.
            m_sortStoreHouseBtn = (GButton)GetChildAt(2);
            m_sortItemBtn = (GButton)GetChildAt(3);
            m_storeHouseList = (GList)GetChildAt(4);
            m_pageList = (GList)GetChildAt(5);
            m_bagList = (GList)GetChildAt(6);
        }
    }
}
