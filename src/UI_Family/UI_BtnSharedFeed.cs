/*
 * Button subclass that binds one controller and one text field by index, once the base GButton has
 * built its children from the package data.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_BtnSharedFeed : GButton
	{
		public Controller m_ctrl_time;
		public GTextField m_time;
		public const string URL = "ui://afk6ipzjs3wkhk";

		public static UI_BtnSharedFeed CreateInstance()
		{
			return (UI_BtnSharedFeed)UIPackage.CreateObject("UI_Family", "BtnSharedFeed");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 and children 0 to 3 are not bound here.
			m_ctrl_time = GetControllerAt(1);
			m_time = (GTextField)GetChildAt(4);
		}
	}
}
