/*
 * Label subclass that binds one controller and one text child, each at index 0 of its own list.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_petAtlasAttriNewItem : GLabel
	{
		public Controller m_attriNameCon;
		public GTextField m_attriName;
		public const string URL = "ui://3wn4rxy86qmg2y";

		public static UI_petAtlasAttriNewItem CreateInstance()
		{
			return (UI_petAtlasAttriNewItem)UIPackage.CreateObject("UI_WorldBoss","petAtlasAttriNewItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 and child 0 come from separate lists, so sharing index 0 does not link
			// them.
			m_attriNameCon = GetControllerAt(0);
			m_attriName = (GTextField)GetChildAt(0);
		}
	}
}
