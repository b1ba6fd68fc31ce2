/*
 * Component holding two lists with their own texts, plus a tab controller, a background button, a
 * resource component and a tips button. All are bound by index once the base class has built its
 * children.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyAuctionWindow : GComponent
	{
		public Controller m_tabCtr;
		public GButton m_bg;
		public GTextField m_auctionTime;
		public GTextField m_currentAuctionAll;
		public GList m_auctionList;
		public GTextField m_myAuctionPrice;
		public GList m_myAuctionList;
		public GComponent m_cnt_resource;
		public GButton m_tipsBtn;
		public const string URL = "ui://afk6ipzjv8dl4e";

		public static UI_FamilyAuctionWindow CreateInstance()
		{
			return (UI_FamilyAuctionWindow)UIPackage.CreateObject("UI_Family", "FamilyAuctionWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Only one controller is bound. Children 1 to 3, 6, 9 and 10, and 12 to 17 stay
			// unbound, which is why the resource component sits at index 18.
			m_tabCtr = GetControllerAt(0);
			m_bg = (GButton)GetChildAt(0);
			m_auctionTime = (GTextField)GetChildAt(4);
			m_currentAuctionAll = (GTextField)GetChildAt(5);
			m_auctionList = (GList)GetChildAt(7);
			m_myAuctionPrice = (GTextField)GetChildAt(8);
			m_myAuctionList = (GList)GetChildAt(11);
			m_cnt_resource = (GComponent)GetChildAt(18);
			m_tipsBtn = (GButton)GetChildAt(19);
		}
	}
}
