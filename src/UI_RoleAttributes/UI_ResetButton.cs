/*
 * Extends GButton for the ResetButton item and stores its controller at index 1 as m_buttTypeCon;
 * index 0 is not bound here.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
	public class UI_ResetButton : GButton
	{
		public Controller m_buttTypeCon;

		public const string URL = "ui://qqe8rdvlm68gba8";

		public static UI_ResetButton CreateInstance()
		{
			return (UI_ResetButton)UIPackage.CreateObject("UI_RoleAttributes", "ResetButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_buttTypeCon = GetControllerAt(1);
		}
	}
}
