/*
 * Wraps the sell window, binding two controllers, a page button list, a background button and two
 * nested panels, one for pets and one for items, each a registered subclass.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionSellWindow : GComponent
	{
		public Controller m_ctrl_type;
		public Controller m_ctrl_none;
		public GList m_pageBtnList;
		public GButton m_bg;
		public UI_comSellPetPanel m_panel_pet;
		public UI_comSellItemPanel m_panel_item;
		public const string URL = "ui://8o8xze5qiowcu";

		public static UI_AuctionSellWindow CreateInstance()
		{
			return (UI_AuctionSellWindow)UIPackage.CreateObject("UI_Auction", "AuctionSellWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_type = GetControllerAt(0);
			m_ctrl_none = GetControllerAt(1);
			m_pageBtnList = (GList)GetChildAt(0);
			m_bg = (GButton)GetChildAt(1);
			// These casts need UI_comSellPetPanel and UI_comSellItemPanel to be registered.
			// Otherwise the children arrive as plain components and the cast throws.
			m_panel_pet = (UI_comSellPetPanel)GetChildAt(2);
			m_panel_item = (UI_comSellItemPanel)GetChildAt(3);
		}
	}
}
