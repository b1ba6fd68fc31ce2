/*
 * Button subclass for an auction sale entry. It stores two controllers, a nested button, name and
 * price text fields, and a coin loader.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
	public class UI_comsaleItem : GButton
	{
		public Controller m_isPullOnCon;
		public Controller m_ctrl_state;
		public GButton m_item;
		public GTextField m_name;
		public GTextField m_priceNum;
		public GLoader m_coinIcon;
		public const string URL = "ui://8o8xze5qiowcp";

		public static UI_comsaleItem CreateInstance()
		{
			return (UI_comsaleItem)UIPackage.CreateObject("UI_Auction","comsaleItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Controller 0 is not stored, and children 0, 2 to 4 and 6 are not stored either.
			m_isPullOnCon = GetControllerAt(1);
			m_ctrl_state = GetControllerAt(2);
			m_item = (GButton)GetChildAt(1);
			m_name = (GTextField)GetChildAt(5);
			m_priceNum = (GTextField)GetChildAt(7);
			m_coinIcon = (GLoader)GetChildAt(8);
		}
	}
}
