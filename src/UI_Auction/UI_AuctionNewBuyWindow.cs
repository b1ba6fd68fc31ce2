/*
 * Typed wrapper for the newer buy window, built through CreateInstance and filled in
 * ConstructFromXML with five controllers and twenty-one children. Compared with
 * UI_AuctionBuyWindow, it drops the direct price, coin and consume fields. Instead it shows prices
 * through four UI_LBPrice children, plus m_title and m_preNum text fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionNewBuyWindow : GComponent
	{
		public Controller m_ctrl_state;
		public Controller m_ctrl_type;
		public Controller m_ctrl_none;
		public Controller m_ctrl_preBuyStatus;
		public Controller m_ctrl_collect;
		public GButton m_bg;
		public GTextField m_txt_name;
		public GButton m_item_common;
		public GTextField m_txt_time;
		public GButton m_btn_collect;
		public GButton m_btn_pre_buy;
		public GButton m_btn_buy;
		public GButton m_btn_add_num;
		public GButton m_btn_sub_num;
		public GTextInput m_txt_num;
		public UI_itemDetailsView m_item_detail;
		public UI_CntPet m_pet_detail;
		public GButton m_tipsBtn;
		public GTextField m_price_res;
		public GLoader m_coin_res;
		public UI_LBPrice m_lb_lastPrice;
		public UI_LBPrice m_lb_price;
		public UI_LBPrice m_lb_player;
		public UI_LBPrice m_lb_player1;
		public GTextField m_title;
		public GTextField m_preNum;
		public const string URL = "ui://8o8xze5qtajf3e";

		public static UI_AuctionNewBuyWindow CreateInstance()
		{
			return (UI_AuctionNewBuyWindow)UIPackage.CreateObject("UI_Auction", "AuctionNewBuyWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Must run before the lookups so that the children and controllers exist.
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_ctrl_type = GetControllerAt(1);
			m_ctrl_none = GetControllerAt(2);
			m_ctrl_preBuyStatus = GetControllerAt(3);
			m_ctrl_collect = GetControllerAt(4);
			// Indices skip unnamed children (1 to 3, 6, 8 and so on) and depend on the layout
			// order. The UI_LBPrice and UI_CntPet casts also require those types to be registered
			// by BindAll.
			m_bg = (GButton)GetChildAt(0);
			m_txt_name = (GTextField)GetChildAt(4);
			m_item_common = (GButton)GetChildAt(5);
			m_txt_time = (GTextField)GetChildAt(7);
			m_btn_collect = (GButton)GetChildAt(9);
			m_btn_pre_buy = (GButton)GetChildAt(10);
			m_btn_buy = (GButton)GetChildAt(11);
			m_btn_add_num = (GButton)GetChildAt(13);
			m_btn_sub_num = (GButton)GetChildAt(14);
			m_txt_num = (GTextInput)GetChildAt(16);
			m_item_detail = (UI_itemDetailsView)GetChildAt(19);
			m_pet_detail = (UI_CntPet)GetChildAt(22);
			m_tipsBtn = (GButton)GetChildAt(24);
			m_price_res = (GTextField)GetChildAt(26);
			m_coin_res = (GLoader)GetChildAt(27);
			// The four UI_LBPrice instances sit at consecutive indices 28 to 31, so a child added
			// anywhere before them moves all four.
			m_lb_lastPrice = (UI_LBPrice)GetChildAt(28);
			m_lb_price = (UI_LBPrice)GetChildAt(29);
			m_lb_player = (UI_LBPrice)GetChildAt(30);
			m_lb_player1 = (UI_LBPrice)GetChildAt(31);
			m_title = (GTextField)GetChildAt(33);
			m_preNum = (GTextField)GetChildAt(34);
		}
	}
}
