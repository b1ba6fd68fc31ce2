/*
 * Binds the newer limited-time gift window to its package layout. CreateInstance asks the package
 * for the window, and ConstructFromXML caches one page controller and twenty-three children by
 * index. These include a page list, an item list, a prize list and six animation clips. The fields
 * stay null until base construction has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitedTimeGiftNew
{
	public class UI_LimitedTimeGiftNewWindow : GComponent
	{
		public Controller m_ctrl_page;
		/// <summary>
		/// This is typed as a graph, not a button, so it has no pressed or selected state to read.
		/// </summary>
		public GGraph m_closeBtn;
		public GImage m_title;
		public GList m_pageList;
		public GList m_itemList;
		public GRichTextField m_tip;
		public GTextField m_tip2;
		public GImage m_BuyBtn2;
		public GTextField m_BuyBtnText;
		public GImage m_item2BG;
		public GImage m_titleBG;
		public GTextField m_title2;
		public GImage m_tipBG;
		public GTextField m_tipText2;
		public GList m_PrizeList;
		public GMovieClip m_anima1;
		public GMovieClip m_anima2;
		public GMovieClip m_anima3;
		public GMovieClip m_anima4;
		public GMovieClip m_anima5;
		public GMovieClip m_anima6;
		public GButton m_closeBtn2;
		public GLoader m_BuyBtn;
		public GGroup m_root;
		public const string URL = "ui://5fv0bru6pinp0";

		public static UI_LimitedTimeGiftNewWindow CreateInstance()
		{
			return (UI_LimitedTimeGiftNewWindow)UIPackage.CreateObject("UI_LimitedTimeGiftNew", "LimitedTimeGiftNewWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_ctrl_page = GetControllerAt(0);
			// Controller index 0 and child index 0 come from separate lists. Children 1 to 11, 13
			// and 14 are unbound, so each index here must match the package's child order.
			m_closeBtn = (GGraph)GetChildAt(0);
			m_title = (GImage)GetChildAt(12);
			m_pageList = (GList)GetChildAt(15);
			m_itemList = (GList)GetChildAt(16);
			m_tip = (GRichTextField)GetChildAt(17);
			m_tip2 = (GTextField)GetChildAt(18);
			m_BuyBtn2 = (GImage)GetChildAt(19);
			m_BuyBtnText = (GTextField)GetChildAt(20);
			m_item2BG = (GImage)GetChildAt(21);
			m_titleBG = (GImage)GetChildAt(22);
			m_title2 = (GTextField)GetChildAt(23);
			m_tipBG = (GImage)GetChildAt(24);
			m_tipText2 = (GTextField)GetChildAt(25);
			m_PrizeList = (GList)GetChildAt(26);
			m_anima1 = (GMovieClip)GetChildAt(27);
			m_anima2 = (GMovieClip)GetChildAt(28);
			m_anima3 = (GMovieClip)GetChildAt(29);
			m_anima4 = (GMovieClip)GetChildAt(30);
			m_anima5 = (GMovieClip)GetChildAt(31);
			m_anima6 = (GMovieClip)GetChildAt(32);
			m_closeBtn2 = (GButton)GetChildAt(33);
			m_BuyBtn = (GLoader)GetChildAt(34);
			m_root = (GGroup)GetChildAt(35);
		}
	}
}
