/*
 * Wraps the rank details window, binding a rank level icon, a list, three text fields and a close
 * button by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_ArenaRankDetailsWindow : GComponent
	{
		public UI_RankLevelIcon m_rankLevel;
		public GList m_rankLevelList;
		public GTextField m_rankDes;
		public GTextField m_rankNum;
		public GTextField m_scoreDes;
		public GButton m_closeBtn;
		public const string URL = "ui://yov1d7jhh2xz19";

		public static UI_ArenaRankDetailsWindow CreateInstance()
		{
			return (UI_ArenaRankDetailsWindow)UIPackage.CreateObject("UI_Arena","ArenaRankDetailsWindow");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Children 0, 1, 4 and 6 are not stored. The indices follow display order in the
			// package, so changing that order means updating these lines.
			m_rankLevel = (UI_RankLevelIcon)GetChildAt(2);
			m_rankLevelList = (GList)GetChildAt(3);
			m_rankDes = (GTextField)GetChildAt(5);
			m_rankNum = (GTextField)GetChildAt(7);
			m_scoreDes = (GTextField)GetChildAt(8);
			m_closeBtn = (GButton)GetChildAt(9);
		}
	}
}
