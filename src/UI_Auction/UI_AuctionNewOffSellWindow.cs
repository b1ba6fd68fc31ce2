/*
 * Binds three controllers and eleven children of this window to public fields once the base class
 * has built the component. The children include four UI_LBPrice labels and the item and pet detail
 * panes.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionNewOffSellWindow : GComponent
	{
		public Controller m_ctrl_state;
		public Controller m_ctrl_type;
		public Controller m_ctrl_none;
		public GButton m_bg;
		public GTextField m_txt_name;
		public GButton m_item_common;
		public GTextField m_txt_time;
		public GButton m_btn_pre_buy;
		public UI_itemDetailsView m_item_detail;
		public UI_CntPet m_pet_detail;
		public UI_LBPrice m_lb_price;
		public UI_LBPrice m_lb_num;
		public UI_LBPrice m_lb_player;
		public UI_LBPrice m_lb_playerNum;
		public const string URL = "ui://8o8xze5qtajf3g";

		public static UI_AuctionNewOffSellWindow CreateInstance()
		{
			return (UI_AuctionNewOffSellWindow)UIPackage.CreateObject("UI_Auction", "AuctionNewOffSellWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_ctrl_type = GetControllerAt(1);
			m_ctrl_none = GetControllerAt(2);
			// Child indices must stay in step with the layout. For example, the pet detail at 12
			// and the first price label at 14 leave 13 unnamed, and any reordering breaks the
			// casts.
			m_bg = (GButton)GetChildAt(0);
			m_txt_name = (GTextField)GetChildAt(2);
			m_item_common = (GButton)GetChildAt(3);
			m_txt_time = (GTextField)GetChildAt(5);
			m_btn_pre_buy = (GButton)GetChildAt(7);
			m_item_detail = (UI_itemDetailsView)GetChildAt(9);
			m_pet_detail = (UI_CntPet)GetChildAt(12);
			m_lb_price = (UI_LBPrice)GetChildAt(14);
			m_lb_num = (UI_LBPrice)GetChildAt(15);
			m_lb_player = (UI_LBPrice)GetChildAt(16);
			m_lb_playerNum = (UI_LBPrice)GetChildAt(17);
		}
	}
}
