/*
 * Button subclass for a pet attribute line. After base construction it stores two controllers and
 * the attribute text field at child 2.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
	public class UI_petBasicsAttrilItem : GButton
	{
		public Controller m_attriTypeCon;
		public Controller m_isShowIconCon;
		public GTextField m_attriText;
		public const string URL = "ui://8o8xze5qasuy15";

		public static UI_petBasicsAttrilItem CreateInstance()
		{
			return (UI_petBasicsAttrilItem)UIPackage.CreateObject("UI_Auction","petBasicsAttrilItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_attriTypeCon = GetControllerAt(0);
			m_isShowIconCon = GetControllerAt(1);
			// Children 0 and 1 are not stored in fields.
			m_attriText = (GTextField)GetChildAt(2);
		}
	}
}
