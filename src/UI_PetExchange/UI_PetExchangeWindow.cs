/*
 * Typed view of the UI_PetExchange PetExchangeWindow component: two controllers and fifteen
 * children, covering a background button, an exchange button, compose-item and material lists, a
 * cost item, a success value, a tips button, an addition list, a mask, a condition text, two
 * titled cost-pet lists and a page list. The fields are filled once, in ConstructFromXML after the
 * base build, and each cast depends on the package's child order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_PetExchange
{
	public class UI_PetExchangeWindow : GComponent
	{
		public Controller m_pageView;
		public Controller m_tipsCtrl;
		public GButton m_bg;
		public GButton m_exchangeBtn;
		public GList m_composeItemList;
		public GList m_composePetMatList;
		public GButton m_itemCost;
		public GTextField m_succValue;
		public GButton m_btnTips;
		public GList m_additionList;
		public GGraph m_mask;
		public GTextField m_condition;
		public GTextField m_txt_tip1Title;
		public GList m_costPets1;
		public GTextField m_txt_tip2Title;
		public GList m_costPets2;
		public GList m_pageList;

		public const string URL = "ui://3r5um2osmqzt3";

		public static UI_PetExchangeWindow CreateInstance()
		{
			return (UI_PetExchangeWindow)UIPackage.CreateObject("UI_PetExchange", "PetExchangeWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_pageView = GetControllerAt(0);
			m_tipsCtrl = GetControllerAt(1);
			m_bg = (GButton)GetChildAt(0);
			m_exchangeBtn = (GButton)GetChildAt(4);
			m_composeItemList = (GList)GetChildAt(5);
			m_composePetMatList = (GList)GetChildAt(6);
			m_itemCost = (GButton)GetChildAt(7);
			m_succValue = (GTextField)GetChildAt(8);
			m_btnTips = (GButton)GetChildAt(9);
			// Children 10 to 12 are skipped here, as are 14, 15 and 17 to 19 below.
			m_additionList = (GList)GetChildAt(13);
			m_mask = (GGraph)GetChildAt(16);
			m_condition = (GTextField)GetChildAt(20);
			m_txt_tip1Title = (GTextField)GetChildAt(21);
			// Each cost-pet list directly follows its title text: 21 then 22, and 23 then 24.
			m_costPets1 = (GList)GetChildAt(22);
			m_txt_tip2Title = (GTextField)GetChildAt(23);
			m_costPets2 = (GList)GetChildAt(24);
			m_pageList = (GList)GetChildAt(27);
		}
	}
}
