/*
 * Binds two controllers, a category tree, a goods list and a countdown text field after the base
 * class constructs the component from the package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionNewShopView : GComponent
	{
		public Controller m_ctrl_none;
		public Controller m_ctrl_time;
		public GTree m_list_category;
		public GList m_list_goods;
		public GTextField m_txt_countdown;
		public const string URL = "ui://8o8xze5qtajf3a";

		public static UI_AuctionNewShopView CreateInstance()
		{
			return (UI_AuctionNewShopView)UIPackage.CreateObject("UI_Auction", "AuctionNewShopView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_none = GetControllerAt(0);
			m_ctrl_time = GetControllerAt(1);
			// Child 0 is cast to GTree, not GList, so the layout must keep a tree at that
			// position.
			m_list_category = (GTree)GetChildAt(0);
			m_list_goods = (GList)GetChildAt(3);
			m_txt_countdown = (GTextField)GetChildAt(10);
		}
	}
}
