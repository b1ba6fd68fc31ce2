/*
 * Popup that binds a close button, a pass-time text, a player list, a search button and a tips
 * list by index.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_WorldBossPopupWindow : GComponent
	{
		public GButton m_btn_close;
		public GTextField m_txt_passTime;
		public GList m_list_players;
		public GButton m_btn_search;
		public GList m_list_tips;
		public const string URL = "ui://3wn4rxy8bebz3";

		public static UI_WorldBossPopupWindow CreateInstance()
		{
			return (UI_WorldBossPopupWindow)UIPackage.CreateObject("UI_WorldBoss","WorldBossPopupWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 has no field; the close button is child 1.
			m_btn_close = (GButton)GetChildAt(1);
			m_txt_passTime = (GTextField)GetChildAt(8);
			// The players here are a plain GList, unlike the detail window, which wraps its player
			// list in UI_list_player.
			m_list_players = (GList)GetChildAt(10);
			m_btn_search = (GButton)GetChildAt(11);
			m_list_tips = (GList)GetChildAt(12);
		}
	}
}
