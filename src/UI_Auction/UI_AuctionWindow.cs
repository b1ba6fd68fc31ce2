/*
 * Typed field bindings for the auction window component. After the base class builds the display
 * list, ConstructFromXML caches two controllers and thirteen children by index. Five of those
 * children are this package's own view classes (shop, sale, review, display and stall). Their
 * nested fields are reached through these fields, for example m_cnt_stall_view.m_stallList.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
    public class UI_AuctionWindow : GComponent
    {
        public Controller m_ctrl_tag;
        public Controller m_ctrl_type;
        public GButton m_mainPanel;
        public GComponent m_cnt_resource;
        public GList m_list_opt;
        public GButton m_btn_search;
        public GButton m_btn_record;
        public GButton m_btn_select;
        public UI_AuctionShopView m_cnt_shop;
        public UI_AuctionSaleView m_cnt_sale;
        public UI_AuctionReviewView m_cnt_review;
        public UI_AuctionDisplayView m_cnt_display;
        public GButton m_btn_search_all;
        public GList m_pageBtnList;
        public UI_AuctionStallView m_cnt_stall_view;
        public const string URL = "ui://8o8xze5qiowck";

        public static UI_AuctionWindow CreateInstance()
        {
            return (UI_AuctionWindow)UIPackage.CreateObject("UI_Auction", "AuctionWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 0 and 1 are read by position, so their order in the layout must stay
            // fixed.
            m_ctrl_tag = this.GetControllerAt(0);
            m_ctrl_type = this.GetControllerAt(1);
            m_mainPanel = (GButton)this.GetChildAt(0);
            m_cnt_resource = (GComponent)this.GetChildAt(1);
            m_list_opt = (GList)this.GetChildAt(3);
            m_btn_search = (GButton)this.GetChildAt(4);
            m_btn_record = (GButton)this.GetChildAt(5);
            m_btn_select = (GButton)this.GetChildAt(6);
            // These casts succeed only if each child was created as the named view class.
            // Otherwise construction throws here.
            m_cnt_shop = (UI_AuctionShopView)this.GetChildAt(7);
            m_cnt_sale = (UI_AuctionSaleView)this.GetChildAt(8);
            m_cnt_review = (UI_AuctionReviewView)this.GetChildAt(9);
            m_cnt_display = (UI_AuctionDisplayView)this.GetChildAt(10);
            m_btn_search_all = (GButton)this.GetChildAt(11);
            m_pageBtnList = (GList)this.GetChildAt(13);
            // The stall view sits at child 14, after the page button list at 13; index 12 is left
            // unbound.
            m_cnt_stall_view = (UI_AuctionStallView)this.GetChildAt(14);
        }
    }
}
