/*
 * GLabel subclass that stores only its first controller. Its title and icon are reached through
 * the inherited GLabel members.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Auction
{
	public class UI_petDetailsAttriItem : GLabel
	{
		public Controller m_isExplodeCon;
		public const string URL = "ui://8o8xze5qasuy16";

		public static UI_petDetailsAttriItem CreateInstance()
		{
			return (UI_petDetailsAttriItem)UIPackage.CreateObject("UI_Auction","petDetailsAttriItem");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_isExplodeCon = GetControllerAt(0);
		}
	}
}
