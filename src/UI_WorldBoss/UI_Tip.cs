/*
 * Tip box with a single bound text field.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_Tip : GComponent
	{
		public GTextField m_TipText;
		public const string URL = "ui://3wn4rxy8gcmz4f";

		public static UI_Tip CreateInstance()
		{
			return (UI_Tip)UIPackage.CreateObject("UI_WorldBoss","Tip");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The text is child 1, and child 0 has no field. Both world boss windows embed this
			// type as m_Tip.
			m_TipText = (GTextField)GetChildAt(1);
		}
	}
}
