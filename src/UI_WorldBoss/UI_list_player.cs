/*
 * Wrapper that pairs a status controller with the inner player GList; the detail window embeds it
 * as its m_list_player.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_list_player : GComponent
	{
		public Controller m_ctrl_status;
		public GList m_list_player;
		public const string URL = "ui://3wn4rxy8swbn4y";

		public static UI_list_player CreateInstance()
		{
			return (UI_list_player)UIPackage.CreateObject("UI_WorldBoss","list_player");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_status = GetControllerAt(0);
			// The list is child 1, and child 0 is not bound.
			m_list_player = (GList)GetChildAt(1);
		}
	}
}
