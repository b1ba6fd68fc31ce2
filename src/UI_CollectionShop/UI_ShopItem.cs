/*
 * Shop entry button that exposes three controllers plus its price, currency icon, name, item
 * button and limit-count text. All are looked up by position after the base constructs its
 * children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_ShopItem : GButton
	{
		public Controller m_sellOutCtrl;
		public Controller m_limitTimeCtrl;
		public Controller m_limitCountCtrl;
		public GTextField m_price;
		public GLoader m_moneyIcon;
		public GTextField m_name;
		public GButton m_item;
		public GTextField m_limitCount;
		public const string URL = "ui://7hgl27bepocmb";

		public static UI_ShopItem CreateInstance()
		{
			return (UI_ShopItem)UIPackage.CreateObject("UI_CollectionShop", "ShopItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are read from index 1 upward, so index 0 is not exposed; child indices
			// 0, 1, 6 and 7 are likewise skipped.
			m_sellOutCtrl = GetControllerAt(1);
			m_limitTimeCtrl = GetControllerAt(2);
			m_limitCountCtrl = GetControllerAt(3);
			m_price = (GTextField)GetChildAt(2);
			m_moneyIcon = (GLoader)GetChildAt(3);
			m_name = (GTextField)GetChildAt(4);
			m_item = (GButton)GetChildAt(5);
			m_limitCount = (GTextField)GetChildAt(8);
		}
	}
}
