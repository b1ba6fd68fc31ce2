/*
 * Binds only a title text field and an item list; the view declares no controllers.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionSaleView : GComponent
	{
		public GTextField m_txt_title;
		public GList m_list_items;
		public const string URL = "ui://8o8xze5qiowcq";

		public static UI_AuctionSaleView CreateInstance()
		{
			return (UI_AuctionSaleView)UIPackage.CreateObject("UI_Auction", "AuctionSaleView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices 6 and 8 skip the unnamed children that come before them in the layout.
			m_txt_title = (GTextField)GetChildAt(6);
			m_list_items = (GList)GetChildAt(8);
		}
	}
}
