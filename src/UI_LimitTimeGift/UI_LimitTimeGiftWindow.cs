/*
 * Binds the limited-time gift window. CreateInstance builds it from the package, and
 * ConstructFromXML then caches two controllers and six children by position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitTimeGift
{
	public class UI_LimitTimeGiftWindow : GComponent
	{
		public Controller m_GiftBag;
		public Controller m_ctrl_price_type;
		public GButton m_CloseButton;
		public GTextField m_time;
		public GButton m_goBtn;
		public GList m_giftList;
		public GTextField m_soucePrice;
		public const string URL = "ui://2mb8mg5doewt1";

		public static UI_LimitTimeGiftWindow CreateInstance()
		{
			return (UI_LimitTimeGiftWindow)UIPackage.CreateObject("UI_LimitTimeGift", "LimitTimeGiftWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_GiftBag = GetControllerAt(0);
			m_ctrl_price_type = GetControllerAt(1);
			// Controller and child indices count in separate lists. Children 0, 1, 3 and 7 are
			// left unbound, and any reorder in the package breaks these casts.
			m_CloseButton = (GButton)GetChildAt(2);
			m_time = (GTextField)GetChildAt(4);
			m_goBtn = (GButton)GetChildAt(5);
			m_giftList = (GList)GetChildAt(6);
			m_soucePrice = (GTextField)GetChildAt(8);
		}
	}
}
