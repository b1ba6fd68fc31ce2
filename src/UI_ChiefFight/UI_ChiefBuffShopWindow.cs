/*
 * Wraps a shop window and, after FairyGUI builds it, stores typed references to its tab
 * controller, two buff lists, resource display, several buttons, two tip texts, share display and
 * a nested UI_DoantionRankView.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_ChiefBuffShopWindow : GComponent
	{
		public Controller m_tabCtr;
		public GList m_buffList1;
		public GList m_buffList2;
		public GLoader m_resIcon;
		public GTextField m_haveResCount;
		public GButton m_buyBtn;
		public GButton m_btn_back;
		public GButton m_donationBtn;
		public GButton m_tipsButton;
		public GRichTextField m_tips2Content;
		public GRichTextField m_tips1Content;
		public GLoader m_shareIcon;
		public GTextField m_shareCount;
		public UI_DoantionRankView m_rankView;
		public GButton m_rankBtn;
		public const string URL = "ui://fw4t9i4jo4yc1b";

		public static UI_ChiefBuffShopWindow CreateInstance()
		{
			return (UI_ChiefBuffShopWindow)UIPackage.CreateObject("UI_ChiefFight", "ChiefBuffShopWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tabCtr = GetControllerAt(0);
			m_buffList1 = (GList)GetChildAt(4);
			m_buffList2 = (GList)GetChildAt(5);
			m_resIcon = (GLoader)GetChildAt(7);
			m_haveResCount = (GTextField)GetChildAt(8);
			m_buyBtn = (GButton)GetChildAt(10);
			m_btn_back = (GButton)GetChildAt(11);
			m_donationBtn = (GButton)GetChildAt(12);
			m_tipsButton = (GButton)GetChildAt(13);
			// m_tips2Content sits at a lower index than m_tips1Content, because fields follow
			// child order rather than the number in their names.
			m_tips2Content = (GRichTextField)GetChildAt(14);
			m_tips1Content = (GRichTextField)GetChildAt(15);
			m_shareIcon = (GLoader)GetChildAt(18);
			m_shareCount = (GTextField)GetChildAt(21);
			// This cast succeeds only if UI_ChiefFightBinder.BindAll registered
			// UI_DoantionRankView before the window was created; otherwise the child is a plain
			// GComponent and an InvalidCastException is thrown.
			m_rankView = (UI_DoantionRankView)GetChildAt(23);
			m_rankBtn = (GButton)GetChildAt(24);
		}
	}
}
