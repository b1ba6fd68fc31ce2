/*
 * Wraps the HpMpPoolWindow item and binds its background button at child 0 and its attribute list
 * at child 2, after the base constructor builds the children; child 1 is left unbound.
 */
using UnityEngine;
using FairyGUI;

namespace UI_RoleAttributes
{
	public class UI_HpMpPoolWindow : GComponent
	{
		public GButton m_bg;
		public GList m_list_attris;

		public const string URL = "ui://qqe8rdvlm68gba9";

		public static UI_HpMpPoolWindow CreateInstance()
		{
			return (UI_HpMpPoolWindow)UIPackage.CreateObject("UI_RoleAttributes", "HpMpPoolWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GButton)GetChildAt(0);
			m_list_attris = (GList)GetChildAt(2);
		}
	}
}
