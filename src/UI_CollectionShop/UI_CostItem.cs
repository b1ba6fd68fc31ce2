/*
 * Label variant that shows a cost icon and price text at child indices 2 and 3; the title and icon
 * behaviour comes from GLabel.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_CostItem : GLabel
	{
		public GLoader m_costIcon;
		public GTextField m_price;
		public const string URL = "ui://7hgl27bej2l3r";

		public static UI_CostItem CreateInstance()
		{
			return (UI_CostItem)UIPackage.CreateObject("UI_CollectionShop", "CostItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_costIcon = (GLoader)GetChildAt(2);
			m_price = (GTextField)GetChildAt(3);
		}
	}
}
