/*
 * Button subclass for a shop entry. ConstructFromXML first lets GButton build its children, then
 * binds two controllers, a nested button, text fields, an icon loader and a group by fixed index.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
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
		public const string URL = "ui://afk6ipzjqyl73x";

		public static UI_BuffShopItem CreateInstance()
		{
			return (UI_BuffShopItem)UIPackage.CreateObject("UI_Family", "BuffShopItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 and children 0 to 2 and 6 are skipped. Each cast throws
			// InvalidCastException if the child in that slot has another type.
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
