/*
 * GLabel subclass for the match panel. Once it is built, it stores a controller, a title text
 * field, a state text field and three buttons.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_MatchView : GLabel
	{
		public Controller m_Match;
		public GTextField m_titleName;
		public GButton m_hideBtn;
		public GTextField m_state;
		public GButton m_cacelMatchBtn;
		public GButton m_goMatchBtn;
		public const string URL = "ui://yov1d7jhh2xz1e";

		public static UI_MatchView CreateInstance()
		{
			return (UI_MatchView)UIPackage.CreateObject("UI_Arena","MatchView");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_Match = GetControllerAt(0);
			m_titleName = (GTextField)GetChildAt(1);
			m_hideBtn = (GButton)GetChildAt(2);
			m_state = (GTextField)GetChildAt(4);
			// These fields are public, so renaming m_cacelMatchBtn or m_goMatchBtn breaks any code
			// that reads them.
			m_cacelMatchBtn = (GButton)GetChildAt(5);
			m_goMatchBtn = (GButton)GetChildAt(6);
		}
	}
}
