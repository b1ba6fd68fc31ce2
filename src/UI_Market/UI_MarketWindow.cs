/*
 * Wraps the MarketWindow component. After the base class builds it, ConstructFromXML caches
 * seventeen children by fixed index: page and menu lists, a quantity input with add and delete
 * buttons, price and owned-count texts with cost icons, a buy button, the selected item's name and
 * description, a shop list, a tree menu, a frame group and a tips button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Market
{
    public class UI_MarketWindow : GComponent
    {
        public GButton m_bgFrame;
        public GComponent m_cnt_resource;
        public GList m_pageMenuList;
        public GButton m_addBtn;
        public GButton m_delBtn;
        public GTextInput m_buyCount;
        public GTextField m_totalPrice;
        public GLoader m_costIcon1;
        public GTextField m_hasCount;
        public GLoader m_costIcon2;
        public GButton m_buyBtn;
        public GTextField m_selectItemName;
        public UI_DesItem m_selectItemDes;
        public GList m_shopList2;
        public GTree m_menuList;
        public GGroup m_Frame;
        public GButton m_tipsBtn;
        public const string URL = "ui://tibdx10a7jus0";

        public static UI_MarketWindow CreateInstance()
        {
            return (UI_MarketWindow)UIPackage.CreateObject("UI_Market", "MarketWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bgFrame = (GButton)GetChildAt(0);
            m_cnt_resource = (GComponent)GetChildAt(1);
            m_pageMenuList = (GList)GetChildAt(2);
            m_addBtn = (GButton)GetChildAt(8);
            m_delBtn = (GButton)GetChildAt(9);
            m_buyCount = (GTextInput)GetChildAt(12);
            m_totalPrice = (GTextField)GetChildAt(15);
            m_costIcon1 = (GLoader)GetChildAt(16);
            m_hasCount = (GTextField)GetChildAt(19);
            m_costIcon2 = (GLoader)GetChildAt(20);
            m_buyBtn = (GButton)GetChildAt(21);
            m_selectItemName = (GTextField)GetChildAt(23);
            // This cast succeeds only when UI_MarketBinder.BindAll has run first. Otherwise the
            // child at 24 is built as a plain label rather than as UI_DesItem.
            m_selectItemDes = (UI_DesItem)GetChildAt(24);
            m_shopList2 = (GList)GetChildAt(27);
            // GTree is FairyGUI's list subclass with tree nodes, so m_menuList can also be used
            // through the GList API.
            m_menuList = (GTree)GetChildAt(29);
            m_Frame = (GGroup)GetChildAt(30);
            m_tipsBtn = (GButton)GetChildAt(31);
        }
    }
}
