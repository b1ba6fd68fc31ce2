/*
 * Binds the panel for putting items on sale to three controllers and nineteen children. The
 * children include price and quantity add and subtract controls, a sell button, three item lists
 * and a nested UI_itemDetailsView. ConstructFromXML runs the base construction first and then
 * caches everything by index. Any layout edit that reorders children or controllers must be
 * mirrored here.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_comSellItemPanel : GComponent
    {
        public Controller m_ctrl_state;
        public Controller m_ctrl_selling;
        public Controller m_ctrl_none;
        public GButton m_btn_add;
        public GButton m_btn_sub;
        public GTextInput m_txt_price;
        public GTextField m_price;
        public GLoader m_coin;
        public GButton m_btn_sellList;
        public GTextField m_priceLower;
        public GLoader m_coinLower;
        public GButton m_btn_sell;
        public GButton m_btn_add_num;
        public GButton m_btn_sub_num;
        public GTextInput m_txt_num;
        public GList m_list_items;
        public GButton m_btn_back;
        public GList m_list_items_selling;
        public UI_itemDetailsView m_itemDetail;
        public GButton m_btn_goodsList;
        public GButton m_btn_goodsListMy;
        public GList m_list_items_sellingAll;
        public const string URL = "ui://8o8xze5qiowc12";

        public static UI_comSellItemPanel CreateInstance()
        {
            return (UI_comSellItemPanel)UIPackage.CreateObject("UI_Auction", "comSellItemPanel");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The three controllers are read by position, 0 to 2.
            m_ctrl_state = GetControllerAt(0);
            m_ctrl_selling = GetControllerAt(1);
            m_ctrl_none = GetControllerAt(2);
            // The two add, subtract and input sets are bound separately: m_btn_add, m_btn_sub and
            // m_txt_price at 2, 3 and 6, then m_btn_add_num, m_btn_sub_num and m_txt_num at 15, 16
            // and 18.
            m_btn_add = (GButton)GetChildAt(2);
            m_btn_sub = (GButton)GetChildAt(3);
            m_txt_price = (GTextInput)GetChildAt(6);
            m_price = (GTextField)GetChildAt(8);
            m_coin = (GLoader)GetChildAt(9);
            m_btn_sellList = (GButton)GetChildAt(10);
            m_priceLower = (GTextField)GetChildAt(11);
            m_coinLower = (GLoader)GetChildAt(12);
            m_btn_sell = (GButton)GetChildAt(13);
            m_btn_add_num = (GButton)GetChildAt(15);
            m_btn_sub_num = (GButton)GetChildAt(16);
            m_txt_num = (GTextInput)GetChildAt(18);
            // Three item lists are bound at 23, 28 and 35. Because all are GList, a reorder among
            // them would not throw but would silently swap which list each field refers to.
            m_list_items = (GList)GetChildAt(23);
            m_btn_back = (GButton)GetChildAt(27);
            m_list_items_selling = (GList)GetChildAt(28);
            // The nested UI_itemDetailsView is cast from child 30 and throws if that child is
            // built as another type.
            m_itemDetail = (UI_itemDetailsView)GetChildAt(30);
            // Two list buttons sit next to each other at 31 and 32. Swapping them in the layout
            // would not throw.
            m_btn_goodsList = (GButton)GetChildAt(31);
            m_btn_goodsListMy = (GButton)GetChildAt(32);
            m_list_items_sellingAll = (GList)GetChildAt(35);
        }
    }
}
