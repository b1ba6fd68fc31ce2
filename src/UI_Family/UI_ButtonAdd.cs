/*
 * Button subclass that binds only controller 1 after the base GButton has built itself.
 * CreateInstance returns it typed from the UI_Family package.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_ButtonAdd : GButton
	{
		public Controller m_ctrl_color;
		public const string URL = "ui://afk6ipzjs3wkhm";

		public static UI_ButtonAdd CreateInstance()
		{
			return (UI_ButtonAdd)UIPackage.CreateObject("UI_Family", "ButtonAdd");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_color = GetControllerAt(1);
		}
	}
}
