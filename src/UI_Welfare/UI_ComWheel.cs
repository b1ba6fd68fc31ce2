/*
 * Groups eight lottery cells into one component, so callers can reach each cell through its own
 * field once ConstructFromXML has bound them in child order.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_ComWheel : GComponent
	{
		/// <summary>
		/// Field numbers do not follow child order: m_item1 is child 0 but m_item5 is child 1.
		/// Check the mapping in ConstructFromXML instead of assuming item N sits at index N-1.
		/// </summary>
		public UI_onlineLotteryItem m_item1;
		public UI_onlineLotteryItem m_item5;
		public UI_onlineLotteryItem m_item3;
		public UI_onlineLotteryItem m_item7;
		public UI_onlineLotteryItem m_item4;
		public UI_onlineLotteryItem m_item6;
		public UI_onlineLotteryItem m_item2;
		public UI_onlineLotteryItem m_item8;
		public const string URL = "ui://3in80djyg9x11g";

		public static UI_ComWheel CreateInstance()
		{
			return (UI_ComWheel)UIPackage.CreateObject("UI_Welfare","ComWheel");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Each cast needs the child at that index to be a UI_onlineLotteryItem; a child
			// created as any other type throws InvalidCastException.
			m_item1 = (UI_onlineLotteryItem)GetChildAt(0);
			m_item5 = (UI_onlineLotteryItem)GetChildAt(1);
			m_item3 = (UI_onlineLotteryItem)GetChildAt(2);
			m_item7 = (UI_onlineLotteryItem)GetChildAt(3);
			m_item4 = (UI_onlineLotteryItem)GetChildAt(4);
			m_item6 = (UI_onlineLotteryItem)GetChildAt(5);
			m_item2 = (UI_onlineLotteryItem)GetChildAt(6);
			m_item8 = (UI_onlineLotteryItem)GetChildAt(7);
		}
	}
}
