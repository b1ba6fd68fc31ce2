/*
 * Gift entry component that exposes a buy-state controller, title and count texts, a reward list
 * and two buttons, each bound by index in ConstructFromXML.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_GiftItem : GComponent
	{
		public Controller m_buyState;
		public GTextField m_title;
		public GButton m_buyBtn;
		public GTextField m_buyCount;
		public GList m_rewardList;
		public GButton m_GrayBtn;
		public const string URL = "ui://3in80djygj71p2m";

		public static UI_GiftItem CreateInstance()
		{
			return (UI_GiftItem)UIPackage.CreateObject("UI_Welfare","GiftItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are indexed apart from children, so controller 0 and child 0 are
			// unrelated.
			m_buyState = GetControllerAt(0);
			// Children 0 to 2 get no field.
			m_title = (GTextField)GetChildAt(3);
			m_buyBtn = (GButton)GetChildAt(4);
			m_buyCount = (GTextField)GetChildAt(5);
			m_rewardList = (GList)GetChildAt(6);
			m_GrayBtn = (GButton)GetChildAt(7);
		}
	}
}
