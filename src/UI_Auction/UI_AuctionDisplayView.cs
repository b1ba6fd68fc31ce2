/*
 * Binds the display view's controller, its category and item lists, the two page buttons and the
 * page label to fields after FairyGUI builds the component from the UI_Auction package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionDisplayView : GComponent
	{
		public Controller m_ctrl_none;
		public GList m_list_category;
		public GList m_list_items;
		public GButton m_btn_left;
		public GButton m_btn_right;
		public GTextField m_txt_page;
		public const string URL = "ui://8o8xze5qiowcr";

		public static UI_AuctionDisplayView CreateInstance()
		{
			return (UI_AuctionDisplayView)UIPackage.CreateObject("UI_Auction", "AuctionDisplayView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_none = GetControllerAt(0);
			// Children 1, 2 and 6 have no field; every index here must match the layout order.
			m_list_category = (GList)GetChildAt(0);
			m_list_items = (GList)GetChildAt(3);
			m_btn_left = (GButton)GetChildAt(4);
			m_btn_right = (GButton)GetChildAt(5);
			m_txt_page = (GTextField)GetChildAt(7);
		}
	}
}
