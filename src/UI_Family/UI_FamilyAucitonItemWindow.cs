/*
 * Component for a single item with a back button, an item button, name and price texts, add and
 * remove buttons, an input and a buy button. All of them are bound by index after the base class
 * builds its children.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyAucitonItemWindow : GComponent
	{
		public GButton m_btn_back;
		public GButton m_shopItem;
		public GTextField m_itemName;
		public GRichTextField m_currentPrice;
		public GButton m_addBtn;
		public GButton m_delBtn;
		public GTextInput m_InputNum;
		public GButton m_buyBtn;
		public const string URL = "ui://afk6ipzjv8dl4r";

		public static UI_FamilyAucitonItemWindow CreateInstance()
		{
			return (UI_FamilyAucitonItemWindow)UIPackage.CreateObject("UI_Family", "FamilyAucitonItemWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_btn_back = (GButton)GetChildAt(2);
			m_shopItem = (GButton)GetChildAt(5);
			m_itemName = (GTextField)GetChildAt(6);
			m_currentPrice = (GRichTextField)GetChildAt(7);
			m_addBtn = (GButton)GetChildAt(8);
			m_delBtn = (GButton)GetChildAt(9);
			// Index 10 is skipped, so the input sits at 11 and the buy button at 12.
			m_InputNum = (GTextInput)GetChildAt(11);
			m_buyBtn = (GButton)GetChildAt(12);
		}
	}
}
