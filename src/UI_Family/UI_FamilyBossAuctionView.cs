/*
 * A typed wrapper over the FamilyBossAuctionView package item. Once FairyGUI has built the
 * component from package data, ConstructFromXML copies three controllers, the named children and
 * nine transitions into public fields by position, so callers can drive the auction display
 * without looking children up. CreateInstance builds it from the UI_Family package, and its cast
 * succeeds only after UI_FamilyBinder.BindAll has mapped URL to this class.
 */
using FairyGUI;

namespace UI_Family
{
	/// <summary>
	/// Every field stays null until ConstructFromXML runs, so read them only on an instance
	/// obtained from CreateInstance or from a parent such as UI_FamilyBossAuctionWindow.
	/// </summary>
	public class UI_FamilyBossAuctionView : GComponent
	{
		public Controller m_ctrl_showAuctioned;
		public Controller m_ctrl_state;
		public Controller m_ctrl_auction;
		public GButton m_itemInAuction;
		public GMovieClip m_mc_item;
		public GButton m_itemInAuctionCopy;
		public UI_Mc_auction_guang m_mc_guan;
		public GComponent m_cnt_model;
		public GList m_list_players;
		public GTextField m_txt_pool;
		public GTextField m_txt_aution_price;
		public GList m_list_awards;
		public GButton m_btn_aution;
		public UI_priceButton2 m_btn_autionMax;
		public UI_priceButton2 m_btn_autionMin;
		public GTextField m_txt_tips;
		public GButton m_btn_search;
		public GTextField m_txt_desc;
		public GButton m_btn_add;
		public GButton m_btn_sub;
		public GSlider m_sl_price;
		public UI_CntSpeek m_cnt_speek;
		public GTextField m_txt_auctionTime;
		public GMovieClip m_mc_caidai;
		public GTextField m_txt_name;
		public Transition m_t_item;
		public Transition m_t_guang;
		public Transition m_t_di;
		public Transition m_t_speek;
		public Transition m_t_itemCopy;
		public Transition m_t_model;
		public Transition m_t_model1;
		public Transition m_t_model2;
		public Transition m_t_itemNext;
		/// <summary>
		/// This is the key UI_FamilyBinder registers with UIObjectFactory. It must name this same
		/// package item, or instances are not created as this class.
		/// </summary>
		public const string URL = "ui://afk6ipzjccfjai";

		public static UI_FamilyBossAuctionView CreateInstance()
		{
			return (UI_FamilyBossAuctionView)UIPackage.CreateObject("UI_Family", "FamilyBossAuctionView");
		}

		/// <summary>
		/// base.ConstructFromXML must come first, because it creates the children, controllers and
		/// transitions that the index lookups below read.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_showAuctioned = GetControllerAt(0);
			m_ctrl_state = GetControllerAt(1);
			m_ctrl_auction = GetControllerAt(2);
			// These indices follow the child order in the package layout and skip children with no
			// field, such as 0 to 4, 7 and 11 to 13. Moving or adding a child there shifts the
			// positions, and a lookup here then throws on the cast or binds the wrong object.
			m_itemInAuction = (GButton)GetChildAt(5);
			m_mc_item = (GMovieClip)GetChildAt(6);
			m_itemInAuctionCopy = (GButton)GetChildAt(8);
			m_mc_guan = (UI_Mc_auction_guang)GetChildAt(9);
			m_cnt_model = (GComponent)GetChildAt(10);
			m_list_players = (GList)GetChildAt(14);
			m_txt_pool = (GTextField)GetChildAt(15);
			m_txt_aution_price = (GTextField)GetChildAt(17);
			m_list_awards = (GList)GetChildAt(19);
			m_btn_aution = (GButton)GetChildAt(21);
			m_btn_autionMax = (UI_priceButton2)GetChildAt(22);
			m_btn_autionMin = (UI_priceButton2)GetChildAt(23);
			m_txt_tips = (GTextField)GetChildAt(24);
			m_btn_search = (GButton)GetChildAt(25);
			m_txt_desc = (GTextField)GetChildAt(26);
			m_btn_add = (GButton)GetChildAt(27);
			m_btn_sub = (GButton)GetChildAt(28);
			m_sl_price = (GSlider)GetChildAt(31);
			m_cnt_speek = (UI_CntSpeek)GetChildAt(32);
			m_txt_auctionTime = (GTextField)GetChildAt(35);
			m_mc_caidai = (GMovieClip)GetChildAt(38);
			m_txt_name = (GTextField)GetChildAt(41);
			// Transitions, controllers and children are indexed in separate lists, so transition 0
			// is unrelated to GetChildAt(0) or GetControllerAt(0).
			m_t_item = GetTransitionAt(0);
			m_t_guang = GetTransitionAt(1);
			m_t_di = GetTransitionAt(2);
			m_t_speek = GetTransitionAt(3);
			m_t_itemCopy = GetTransitionAt(4);
			m_t_model = GetTransitionAt(5);
			m_t_model1 = GetTransitionAt(6);
			m_t_model2 = GetTransitionAt(7);
			m_t_itemNext = GetTransitionAt(8);
		}
	}
}
