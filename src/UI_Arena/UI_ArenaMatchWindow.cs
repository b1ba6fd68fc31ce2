/*
 * Wraps the arena match window and stores its view controller, a bound graph, a nested match view
 * and a match button after construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_ArenaMatchWindow : GComponent
	{
		public Controller m_viewCtrl;
		public GGraph m_bound;
		public UI_MatchView m_matchView;
		public GButton m_matchBtn;
		public const string URL = "ui://yov1d7jhh2xz1c";

		public static UI_ArenaMatchWindow CreateInstance()
		{
			return (UI_ArenaMatchWindow)UIPackage.CreateObject("UI_Arena","ArenaMatchWindow");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_viewCtrl = GetControllerAt(0);
			m_bound = (GGraph)GetChildAt(0);
			// This cast needs UI_MatchView to be registered by the binder before this window is
			// built.
			m_matchView = (UI_MatchView)GetChildAt(1);
			m_matchBtn = (GButton)GetChildAt(2);
		}
	}
}
