/*
 * Wraps the boss auction window. ConstructFromXML fetches one controller, six children and five
 * transitions by position, and the central child is a nested UI_FamilyBossAuctionView.
 */
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyBossAuctionWindow : GComponent
	{
		public Controller m_ctrl_showAuctioned;
		public GButton m_bg;
		public GComponent m_cnt_resource;
		/// <summary>
		/// This field is typed as the view class, so child 2 must be that package item, and its URL
		/// must be bound by UI_FamilyBinder beforehand, or the cast fails.
		/// </summary>
		public UI_FamilyBossAuctionView m_cnt_view;
		public GLoader m_ext;
		public GList m_list_auctioneds;
		public GButton m_openWindowButton;
		public Transition m_t_item;
		public Transition m_t_guang;
		public Transition m_t_di;
		public Transition m_t_speek;
		public Transition m_t_itemCopy;
		public const string URL = "ui://afk6ipzj85um96";

		public static UI_FamilyBossAuctionWindow CreateInstance()
		{
			return (UI_FamilyBossAuctionWindow)UIPackage.CreateObject("UI_Family", "FamilyBossAuctionWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_showAuctioned = GetControllerAt(0);
			m_bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			m_cnt_view = (UI_FamilyBossAuctionView)GetChildAt(2);
			m_ext = (GLoader)GetChildAt(3);
			m_list_auctioneds = (GList)GetChildAt(5);
			m_openWindowButton = (GButton)GetChildAt(7);
			// These five transitions come from the window's own transition list. They are separate
			// objects from the nested view's m_t_item and related fields, even though the names
			// match.
			m_t_item = GetTransitionAt(0);
			m_t_guang = GetTransitionAt(1);
			m_t_di = GetTransitionAt(2);
			m_t_speek = GetTransitionAt(3);
			m_t_itemCopy = GetTransitionAt(4);
		}
	}
}
