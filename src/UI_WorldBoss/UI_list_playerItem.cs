/*
 * Row of five pass-player cells with a status controller. Each cell is a UI_CntPassPlayerItem
 * bound by position.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_list_playerItem : GComponent
	{
		public Controller m_ctrl_status;
		/// <summary>
		/// Field numbers do not follow child order: m_player4 is child 0, m_player1 is child 2 and
		/// m_player5 is child 4.
		/// </summary>
		public UI_CntPassPlayerItem m_player4;
		public UI_CntPassPlayerItem m_player2;
		public UI_CntPassPlayerItem m_player1;
		public UI_CntPassPlayerItem m_player3;
		public UI_CntPassPlayerItem m_player5;
		public const string URL = "ui://3wn4rxy8swbn4x";

		public static UI_list_playerItem CreateInstance()
		{
			return (UI_list_playerItem)UIPackage.CreateObject("UI_WorldBoss","list_playerItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_status = GetControllerAt(0);
			// Each of these casts needs UI_CntPassPlayerItem registered, which UI_WorldBossBinder
			// does.
			m_player4 = (UI_CntPassPlayerItem)GetChildAt(0);
			m_player2 = (UI_CntPassPlayerItem)GetChildAt(1);
			m_player1 = (UI_CntPassPlayerItem)GetChildAt(2);
			m_player3 = (UI_CntPassPlayerItem)GetChildAt(3);
			m_player5 = (UI_CntPassPlayerItem)GetChildAt(4);
		}
	}
}
