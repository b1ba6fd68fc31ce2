/*
 * Binds one controller, a background button, role name and level labels, a pet avatar button and a
 * conditions list of the window.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Auction
{
	public class UI_AuctionSellConditionWindow : GComponent
	{
		public Controller m_ctr_state;
		public GButton m_bg;
		public GTextField m_txt_roleName;
		public GTextField m_txt_roleLevel;
		public GButton m_PetAvatar;
		public GList m_list_conditions;
		public const string URL = "ui://8o8xze5qtajf3l";

		public static UI_AuctionSellConditionWindow CreateInstance()
		{
			return (UI_AuctionSellConditionWindow)UIPackage.CreateObject("UI_Auction", "AuctionSellConditionWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctr_state = GetControllerAt(0);
			// Children 1, 2 and 6 have no field. The list at 7 moves if any child before it is
			// added or removed.
			m_bg = (GButton)GetChildAt(0);
			m_txt_roleName = (GTextField)GetChildAt(3);
			m_txt_roleLevel = (GTextField)GetChildAt(4);
			m_PetAvatar = (GButton)GetChildAt(5);
			m_list_conditions = (GList)GetChildAt(7);
		}
	}
}
