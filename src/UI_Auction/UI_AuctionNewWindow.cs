/*
 * Top-level container for the newer auction screen. It binds a controller, a page button list and
 * embedded shop, sell and stall views. FairyGUI constructs each embedded view as its own
 * registered subclass before this method casts it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionNewWindow : GComponent
	{
		public Controller m_ctrl_type;
		public GButton m_mainPanel;
		public GComponent m_cnt_resource;
		public UI_AuctionNewShopView m_cnt_shop;
		public UI_AuctionNewSellView m_cnt_sell;
		public GList m_pageBtnList;
		public UI_AuctionStallView m_cnt_stall_view;
		public GButton m_tipsButton;
		public const string URL = "ui://8o8xze5qtajf39";

		public static UI_AuctionNewWindow CreateInstance()
		{
			return (UI_AuctionNewWindow)UIPackage.CreateObject("UI_Auction", "AuctionNewWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_type = GetControllerAt(0);
			m_mainPanel = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			// Children 2, 3 and 5 are nested custom views, and each cast depends on
			// UI_AuctionBinder having registered that type.
			m_cnt_shop = (UI_AuctionNewShopView)GetChildAt(2);
			m_cnt_sell = (UI_AuctionNewSellView)GetChildAt(3);
			m_pageBtnList = (GList)GetChildAt(4);
			m_cnt_stall_view = (UI_AuctionStallView)GetChildAt(5);
			m_tipsButton = (GButton)GetChildAt(6);
		}
	}
}
