/*
 * Binds a gift button's price-type controller, item button, cost, discount, name and description
 * texts and get button to fields once FairyGUI constructs it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_WarMakes
{
	public class UI_newQuotaGiftButton : GButton
	{
		public Controller m_ctrl_price_type;
		public GButton m_item;
		public GRichTextField m_originalCostText;
		public GTextField m_discountText;
		public GTextField m_nameText;
		public GButton m_getButton;
		public GTextField m_descText;
		public const string URL = "ui://ymabrzrjutzfu";

		public static UI_newQuotaGiftButton CreateInstance()
		{
			return (UI_newQuotaGiftButton)UIPackage.CreateObject("UI_WarMakes", "newQuotaGiftButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Only controller 1 is bound. Children 3 to 8 map in order, and children 0 to 2 are
			// skipped.
			m_ctrl_price_type = GetControllerAt(1);
			m_item = (GButton)GetChildAt(3);
			m_originalCostText = (GRichTextField)GetChildAt(4);
			m_discountText = (GTextField)GetChildAt(5);
			m_nameText = (GTextField)GetChildAt(6);
			m_getButton = (GButton)GetChildAt(7);
			m_descText = (GTextField)GetChildAt(8);
		}
	}
}
