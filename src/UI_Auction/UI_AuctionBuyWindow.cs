/*
 * Typed wrapper for the auction buy window. CreateInstance builds it from the UI_Auction package,
 * and ConstructFromXML then binds five controllers and twenty child objects to public fields for
 * the calling code to drive.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionBuyWindow : GComponent
	{
		public Controller m_ctrl_state;
		public Controller m_ctrl_type;
		public Controller m_ctrl_none;
		public Controller m_ctrl_preBuyStatus;
		public Controller m_ctrl_collect;
		public GButton m_bg;
		public GTextField m_txt_name;
		public GTextField m_price;
		public GLoader m_coin;
		public GButton m_item_common;
		public GTextField m_txt_time;
		public GButton m_btn_collect;
		public GButton m_btn_pre_buy;
		public GButton m_btn_buy;
		public GButton m_btn_add_num;
		public GButton m_btn_sub_num;
		public GTextInput m_txt_num;
		public UI_itemDetailsView m_item_detail;
		public GTextField m_price_res;
		public GLoader m_coin_res;
		public UI_CntPet m_pet_detail;
		public GButton m_tipsBtn;
		public GTextField m_price_consume;
		public GLoader m_coin_consume;
		public GTextField m_count;
		public const string URL = "ui://8o8xze5qasuy2e";

		/// <summary>
		/// The cast succeeds only if UI_AuctionBinder.BindAll has registered URL for this type
		/// before the call.
		/// </summary>
		public static UI_AuctionBuyWindow CreateInstance()
		{
			return (UI_AuctionBuyWindow)UIPackage.CreateObject("UI_Auction", "AuctionBuyWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call must come first: it creates the children and controllers that the
			// index lookups below read.
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_ctrl_type = GetControllerAt(1);
			m_ctrl_none = GetControllerAt(2);
			m_ctrl_preBuyStatus = GetControllerAt(3);
			m_ctrl_collect = GetControllerAt(4);
			// Indices follow the children's order in the package layout, and gaps such as 1 to 4
			// are children with no field here. Inserting or reordering children in the layout
			// shifts these indices, and a cast to the wrong type throws InvalidCastException.
			m_bg = (GButton)GetChildAt(0);
			m_txt_name = (GTextField)GetChildAt(5);
			m_price = (GTextField)GetChildAt(6);
			m_coin = (GLoader)GetChildAt(7);
			m_item_common = (GButton)GetChildAt(8);
			m_txt_time = (GTextField)GetChildAt(10);
			m_btn_collect = (GButton)GetChildAt(12);
			m_btn_pre_buy = (GButton)GetChildAt(13);
			m_btn_buy = (GButton)GetChildAt(14);
			m_btn_add_num = (GButton)GetChildAt(16);
			m_btn_sub_num = (GButton)GetChildAt(17);
			m_txt_num = (GTextInput)GetChildAt(19);
			m_item_detail = (UI_itemDetailsView)GetChildAt(22);
			m_price_res = (GTextField)GetChildAt(25);
			m_coin_res = (GLoader)GetChildAt(26);
			m_pet_detail = (UI_CntPet)GetChildAt(28);
			m_tipsBtn = (GButton)GetChildAt(30);
			m_price_consume = (GTextField)GetChildAt(32);
			m_coin_consume = (GLoader)GetChildAt(33);
			m_count = (GTextField)GetChildAt(35);
		}
	}
}
