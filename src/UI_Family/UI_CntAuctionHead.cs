/*
 * Component holding price texts, a head component and a name text, plus two transitions. The
 * transitions are fetched by index after the base constructor has built the children and
 * transitions.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CntAuctionHead : GComponent
	{
		public GTextField m_txt_price;
		public GGroup m_group_price;
		public GComponent m_cnt_head;
		public GTextField m_txt_name;
		public Transition m_t0;
		public Transition m_t1;
		public const string URL = "ui://afk6ipzjqg849a";

		public static UI_CntAuctionHead CreateInstance()
		{
			return (UI_CntAuctionHead)UIPackage.CreateObject("UI_Family", "CntAuctionHead");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is unbound. The group at index 2 is bound separately from the text at index
			// 1.
			m_txt_price = (GTextField)GetChildAt(1);
			m_group_price = (GGroup)GetChildAt(2);
			m_cnt_head = (GComponent)GetChildAt(3);
			m_txt_name = (GTextField)GetChildAt(4);
			m_t0 = GetTransitionAt(0);
			m_t1 = GetTransitionAt(1);
		}
	}
}
