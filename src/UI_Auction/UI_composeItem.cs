/*
 * Button subclass for an auction compose entry. It binds the controller at index 1, a nested
 * button at child 1, and name and level text fields at children 2 and 3.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
	public class UI_composeItem : GButton
	{
		public Controller m_isPullOnCon;
		public GButton m_item;
		public GTextField m_name;
		public GTextField m_level;
		public const string URL = "ui://8o8xze5qiowcm";

		public static UI_composeItem CreateInstance()
		{
			return (UI_composeItem)UIPackage.CreateObject("UI_Auction","composeItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_isPullOnCon = GetControllerAt(1);
			m_item = (GButton)GetChildAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_level = (GTextField)GetChildAt(3);
		}
	}
}
