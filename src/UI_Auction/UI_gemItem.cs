/*
 * A plain GComponent rather than a button like the items beside it. It stores an inlay controller,
 * a nested button and two text fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
	public class UI_gemItem : GComponent
	{
		public Controller m_isInlay;
		public GButton m_item;
		public GTextField m_name;
		public GTextField m_attriText;
		public const string URL = "ui://8o8xze5qt54z2k";

		public static UI_gemItem CreateInstance()
		{
			return (UI_gemItem)UIPackage.CreateObject("UI_Auction","gemItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Controller and child indices come from the package layout and must be updated if
			// that layout changes.
			m_isInlay = GetControllerAt(0);
			m_item = (GButton)GetChildAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_attriText = (GTextField)GetChildAt(3);
		}
	}
}
