/*
 * Top-level shop window that binds, after the base build, a page controller, a background frame
 * button, the nested shop and collection views, a page button list and a tips button, each by
 * fixed child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_CollectionShopWindow : GComponent
	{
		public Controller m_pageViewType;
		public GButton m_bgFrame;
		public UI_ShopView m_shopView;
		public GList m_pageBtnList;
		public GButton m_tipsBtn;
		public UI_CollectionView m_collectView;
		public const string URL = "ui://7hgl27bepocm8";

		public static UI_CollectionShopWindow CreateInstance()
		{
			return (UI_CollectionShopWindow)UIPackage.CreateObject("UI_CollectionShop", "CollectionShopWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_pageViewType = GetControllerAt(0);
			m_bgFrame = (GButton)GetChildAt(1);
			m_shopView = (UI_ShopView)GetChildAt(2);
			m_pageBtnList = (GList)GetChildAt(3);
			m_tipsBtn = (GButton)GetChildAt(4);
			// Children 0 and 5 are not exposed, and index 6 must remain the UI_CollectionView or
			// this cast throws.
			m_collectView = (UI_CollectionView)GetChildAt(6);
		}
	}
}
