/*
 * Binds the shop view's two controllers, a category list with its label, two lists for items and
 * goods, a select button and a group.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionShopView : GComponent
	{
		public Controller m_ctrl_none;
		public Controller m_ctrl_goods;
		public GList m_list_category;
		public GTextField m_txt_category;
		public GList m_list_items;
		public GList m_list_goods;
		public GButton m_btn_select;
		public GGroup m_group_has;
		public const string URL = "ui://8o8xze5qiowco";

		public static UI_AuctionShopView CreateInstance()
		{
			return (UI_AuctionShopView)UIPackage.CreateObject("UI_Auction", "AuctionShopView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_none = GetControllerAt(0);
			m_ctrl_goods = GetControllerAt(1);
			m_list_category = (GList)GetChildAt(0);
			m_txt_category = (GTextField)GetChildAt(4);
			m_list_items = (GList)GetChildAt(6);
			m_list_goods = (GList)GetChildAt(7);
			m_btn_select = (GButton)GetChildAt(8);
			// Child 10 is a GGroup. FairyGUI keeps groups in the component's child list too, which
			// is why it is fetched by index like the others.
			m_group_has = (GGroup)GetChildAt(10);
		}
	}
}
