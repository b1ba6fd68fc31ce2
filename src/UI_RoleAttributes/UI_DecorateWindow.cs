/*
 * Wraps the DecorateWindow package item and exposes its first child, a UI_Decorate, as
 * m_cnt_decorate once ConstructFromXML has built the children.
 */
using UnityEngine;
using FairyGUI;

namespace UI_RoleAttributes
{
	public class UI_DecorateWindow : GComponent
	{
		public UI_Decorate m_cnt_decorate;

		public const string URL = "ui://qqe8rdvlheo43k";

		public static UI_DecorateWindow CreateInstance()
		{
			return (UI_DecorateWindow)UIPackage.CreateObject("UI_RoleAttributes", "DecorateWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_cnt_decorate = (UI_Decorate)GetChildAt(0);
		}
	}
}
