/*
 * Binds two controllers and two lists, one for categories and one for goods, after FairyGUI builds
 * the component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionReviewView : GComponent
	{
		public Controller m_ctrl_none;
		public Controller m_ctrl_goods;
		public GList m_list_category;
		public GList m_list_goods;
		public const string URL = "ui://8o8xze5qro8g2p";

		public static UI_AuctionReviewView CreateInstance()
		{
			return (UI_AuctionReviewView)UIPackage.CreateObject("UI_Auction", "AuctionReviewView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_none = GetControllerAt(0);
			m_ctrl_goods = GetControllerAt(1);
			// Children 1 and 2 are unnamed, so the goods list is found at index 3.
			m_list_category = (GList)GetChildAt(0);
			m_list_goods = (GList)GetChildAt(3);
		}
	}
}
