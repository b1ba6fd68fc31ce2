/*
 * Wraps the arena ranking window. It stores one controller and eight children, including a
 * UI_RankItem held as m_myRank and a UI_RankInfoView panel.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Arena
{
	public class UI_ArenaRankingWindow : GComponent
	{
		public Controller m_arena;
		public GButton m_Bg;
		public UI_RankItem m_myRank;
		public GList m_rankList;
		public GList m_rewardBtnList;
		public UI_RankInfoView m_infoView;
		public GButton m_tipsBtn;
		public GComponent m_model;
		public GList m_pageBtnList;
		public const string URL = "ui://yov1d7jhpg8s0";

		public static UI_ArenaRankingWindow CreateInstance()
		{
			return (UI_ArenaRankingWindow)UIPackage.CreateObject("UI_Arena","ArenaRankingWindow");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_arena = GetControllerAt(0);
			m_Bg = (GButton)GetChildAt(0);
			// The casts here and at child 11 depend on UI_RankItem and UI_RankInfoView being
			// registered. An unregistered type arrives as a plain component, and the cast throws.
			m_myRank = (UI_RankItem)GetChildAt(1);
			m_rankList = (GList)GetChildAt(8);
			m_rewardBtnList = (GList)GetChildAt(10);
			m_infoView = (UI_RankInfoView)GetChildAt(11);
			m_tipsBtn = (GButton)GetChildAt(12);
			// Child 14 is kept only as a general GComponent, so its own children must be reached
			// through it.
			m_model = (GComponent)GetChildAt(14);
			m_pageBtnList = (GList)GetChildAt(17);
		}
	}
}
