/*
 * Extends GButton for the InEquipment item and keeps the controller at index 1, which is looked up
 * only after base construction has run.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
	public class UI_InEquipment : GButton
	{
		public Controller m_bg;

		public const string URL = "ui://qqe8rdvlfhoy19";

		public static UI_InEquipment CreateInstance()
		{
			return (UI_InEquipment)UIPackage.CreateObject("UI_RoleAttributes", "InEquipment");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = GetControllerAt(1);
		}
	}
}
