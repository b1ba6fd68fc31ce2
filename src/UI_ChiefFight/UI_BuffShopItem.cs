/*
 * Binds a shop entry button from the UI_ChiefFight package to typed fields, so callers can set its
 * name, description, cost icon and cost number without looking children up by index.
 */
namespace UI_ChiefFight
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_BuffShopItem : GButton
	{
		public Controller m_costIconCtr;
		public Controller m_lvCtr;
		public GButton m_shopItem;
		public GTextField m_ItemName;
		public GTextField m_itemDsc;
		public GLoader m_shopCostIcon;
		public GTextField m_costNum;
		public GGroup m_costGroup;
		public const string URL = "ui://fw4t9i4ji3gw1d";

		public static UI_BuffShopItem CreateInstance()
		{
			return (UI_BuffShopItem)UIPackage.CreateObject("UI_ChiefFight", "BuffShopItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is not bound, and these indices must match the package layout exactly.
			m_costIconCtr = GetControllerAt(1);
			m_lvCtr = GetControllerAt(2);
			m_shopItem = (GButton)GetChildAt(3);
			m_ItemName = (GTextField)GetChildAt(4);
			m_itemDsc = (GTextField)GetChildAt(5);
			m_shopCostIcon = (GLoader)GetChildAt(7);
			m_costNum = (GTextField)GetChildAt(8);
			m_costGroup = (GGroup)GetChildAt(9);
		}
	}
}
