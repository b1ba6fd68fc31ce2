/*
 * Button component whose single bound child is an inner button, taken from index 0.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_ComWheelPoint : GButton
	{
		public GButton m_btn_click;
		public const string URL = "ui://3in80djyg9x11h";

		public static UI_ComWheelPoint CreateInstance()
		{
			return (UI_ComWheelPoint)UIPackage.CreateObject("UI_Welfare","ComWheelPoint");
		}

		public override void ConstructFromXML(XML xml)
		{
			// This must run first, because the base call fills the child list that GetChildAt
			// reads.
			base.ConstructFromXML(xml);

			m_btn_click = (GButton)GetChildAt(0);
		}
	}
}
