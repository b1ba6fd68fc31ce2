/*
 * Main shop page that binds, after the base build, four controllers, two points labels, two page
 * lists, item and collection lists, and nested UI_ShopBuyView and UI_RecycleView panels, each by
 * fixed child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_ShopView : GComponent
	{
		public Controller m_shopType;
		public Controller m_pageIndex;
		public Controller m_isNullList;
		public Controller m_pageBtnListCtrl;
		public GLabel m_points1;
		public GLabel m_points2;
		public GList m_pageList1;
		public GList m_pageList2;
		public GList m_itemList;
		public GList m_collectList;
		public UI_ShopBuyView m_buyView;
		public UI_RecycleView m_recycle;
		public const string URL = "ui://7hgl27bepocmg";

		public static UI_ShopView CreateInstance()
		{
			return (UI_ShopView)UIPackage.CreateObject("UI_CollectionShop", "ShopView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_shopType = GetControllerAt(0);
			m_pageIndex = GetControllerAt(1);
			m_isNullList = GetControllerAt(2);
			m_pageBtnListCtrl = GetControllerAt(3);
			// Child 0 is skipped here and child 5 further down.
			m_points1 = (GLabel)GetChildAt(1);
			m_points2 = (GLabel)GetChildAt(2);
			m_pageList1 = (GList)GetChildAt(3);
			m_pageList2 = (GList)GetChildAt(4);
			m_itemList = (GList)GetChildAt(6);
			m_collectList = (GList)GetChildAt(7);
			// The buy and recycle panels are nested extension instances built during the base
			// call, so their own fields are already filled when these casts run.
			m_buyView = (UI_ShopBuyView)GetChildAt(8);
			m_recycle = (UI_RecycleView)GetChildAt(9);
		}
	}
}
