/*
 * Component that binds a background button at child 1 and a list at child 3 after the base class
 * builds its children. Children 0 and 2 stay unbound.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyAwardShowWindow : GComponent
	{
		public GButton m_bg;
		public GList m_itemList;
		public const string URL = "ui://afk6ipzjvesj9v";

		public static UI_FamilyAwardShowWindow CreateInstance()
		{
			return (UI_FamilyAwardShowWindow)UIPackage.CreateObject("UI_Family", "FamilyAwardShowWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChildAt(1);
			m_itemList = (GList)GetChildAt(3);
		}
	}
}
