/*
 * Purchase panel that binds two controllers, the item name, a rich-text description, both counter
 * variants, price and points cost items, and a get button. Each is taken by fixed index after the
 * base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_ShopBuyView : GComponent
	{
		public Controller m_shopType;
		public Controller m_pageIndex;
		public GTextField m_shopItemName;
		public GRichTextField m_shopItemDes;
		public UI_CounterItem m_counter;
		public UI_CounterItem01 m_counter1;
		public UI_CostItem m_priceItem;
		public UI_CostItem m_myPoints;
		public GButton m_getBtn;
		public const string URL = "ui://7hgl27besfk917";

		public static UI_ShopBuyView CreateInstance()
		{
			return (UI_ShopBuyView)UIPackage.CreateObject("UI_CollectionShop", "ShopBuyView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_shopType = GetControllerAt(0);
			m_pageIndex = GetControllerAt(1);
			m_shopItemName = (GTextField)GetChildAt(1);
			m_shopItemDes = (GRichTextField)GetChildAt(2);
			// Both counter types are held, at indices 3 and 4, and each cast requires its matching
			// registration in the binder.
			m_counter = (UI_CounterItem)GetChildAt(3);
			m_counter1 = (UI_CounterItem01)GetChildAt(4);
			m_priceItem = (UI_CostItem)GetChildAt(5);
			m_myPoints = (UI_CostItem)GetChildAt(6);
			m_getBtn = (GButton)GetChildAt(7);
		}
	}
}
