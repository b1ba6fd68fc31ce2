/*
 * Binds the record window's two controllers, its background button and its separate sell and buy
 * record lists.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionRecordWindow : GComponent
	{
		public Controller m_ctrl_sell;
		public Controller m_ctrl_buy;
		public GButton m_bg;
		public GList m_list_record_sell;
		public GList m_list_record_buy;
		public const string URL = "ui://8o8xze5qiowc13";

		public static UI_AuctionRecordWindow CreateInstance()
		{
			return (UI_AuctionRecordWindow)UIPackage.CreateObject("UI_Auction", "AuctionRecordWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_sell = GetControllerAt(0);
			m_ctrl_buy = GetControllerAt(1);
			m_bg = (GButton)GetChildAt(0);
			// Children 1 to 8 carry no field, so the two lists sit at 9 and 10 and move if the
			// layout changes.
			m_list_record_sell = (GList)GetChildAt(9);
			m_list_record_buy = (GList)GetChildAt(10);
		}
	}
}
