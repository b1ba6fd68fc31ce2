/*
 * Binds the sell view's two controllers and thirteen children to fields. These are the page button
 * list, the item list, two detail panes, two sell buttons, two pairs of add and subtract buttons
 * with their text inputs, and a text field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionNewSellView : GComponent
	{
		public Controller m_ctrl_type;
		public Controller m_ctrl_none;
		public GList m_pageBtnList;
		public UI_itemDetailsView m_itemDetail;
		public GList m_list_items;
		public GButton m_btn_sell;
		public GButton m_btn_sell_player;
		public GButton m_btn_add_num;
		public GButton m_btn_sub_num;
		public GTextInput m_txt_num;
		public GButton m_btn_add;
		public GButton m_btn_sub;
		public GTextField m_txt_recommon;
		public GTextInput m_txt_price;
		public UI_CntPet m_cnt_petDetail;
		public const string URL = "ui://8o8xze5qtajf3b";

		public static UI_AuctionNewSellView CreateInstance()
		{
			return (UI_AuctionNewSellView)UIPackage.CreateObject("UI_Auction", "AuctionNewSellView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_type = GetControllerAt(0);
			m_ctrl_none = GetControllerAt(1);
			m_pageBtnList = (GList)GetChildAt(0);
			// The item detail view at 2 and the pet detail at 22 are both typed children, so
			// UI_itemDetailsView and UI_CntPet must be registered before this view is built.
			m_itemDetail = (UI_itemDetailsView)GetChildAt(2);
			m_list_items = (GList)GetChildAt(5);
			m_btn_sell = (GButton)GetChildAt(6);
			m_btn_sell_player = (GButton)GetChildAt(7);
			m_btn_add_num = (GButton)GetChildAt(9);
			m_btn_sub_num = (GButton)GetChildAt(10);
			m_txt_num = (GTextInput)GetChildAt(12);
			m_btn_add = (GButton)GetChildAt(15);
			m_btn_sub = (GButton)GetChildAt(16);
			m_txt_recommon = (GTextField)GetChildAt(18);
			m_txt_price = (GTextInput)GetChildAt(19);
			m_cnt_petDetail = (UI_CntPet)GetChildAt(22);
		}
	}
}
