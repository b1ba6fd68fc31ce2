/*
 * GLabel subclass that binds only its first controller. Because no child is stored, its text goes
 * through the inherited GLabel members.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_TimeInfo : GLabel
	{
		public Controller m_timeCtrl;
		public const string URL = "ui://yov1d7jhkj8e1s";

		public static UI_TimeInfo CreateInstance()
		{
			return (UI_TimeInfo)UIPackage.CreateObject("UI_Arena","TimeInfo");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_timeCtrl = GetControllerAt(0);
		}
	}
}
