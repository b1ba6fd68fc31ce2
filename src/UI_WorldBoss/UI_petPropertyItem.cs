/*
 * Button subclass whose only bound member is a controller; it binds no children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_petPropertyItem : GButton
	{
		public Controller m_enementCon;
		public const string URL = "ui://3wn4rxy8y8k71s";

		public static UI_petPropertyItem CreateInstance()
		{
			return (UI_petPropertyItem)UIPackage.CreateObject("UI_WorldBoss","petPropertyItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The controller is read after base construction, because the base call creates the
			// controllers that GetControllerAt indexes.
			m_enementCon = GetControllerAt(0);
		}
	}
}
