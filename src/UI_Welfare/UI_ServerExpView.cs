/*
 * Binds three text fields of a package view, which are the only children this class exposes.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_ServerExpView : GComponent
	{
		public GTextField m_txt_time;
		public GTextField m_txt_function;
		public GTextField m_txt_desc;
		public const string URL = "ui://3in80djyctsd0";

		public static UI_ServerExpView CreateInstance()
		{
			return (UI_ServerExpView)UIPackage.CreateObject("UI_Welfare","ServerExpView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The bound texts start at index 7, so children 0 to 6 have no field.
			m_txt_time = (GTextField)GetChildAt(7);
			m_txt_function = (GTextField)GetChildAt(8);
			m_txt_desc = (GTextField)GetChildAt(9);
		}
	}
}
