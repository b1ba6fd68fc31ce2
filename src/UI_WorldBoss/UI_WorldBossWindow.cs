/*
 * Top-level world boss window. It holds a page controller, a page button list and three typed
 * sub-components: the map item wrapper, a tip and a brute force view.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_WorldBossWindow : GComponent
	{
		public Controller m_pageCtrl;
		public GButton m_mainPanel;
		public GList m_pageBtnList;
		public UI_CntWorldBossMapItem m_list_items;
		public UI_Tip m_Tip;
		public UI_BruteForceView m_cntBruteView;
		public const string URL = "ui://3wn4rxy8bebz0";

		public static UI_WorldBossWindow CreateInstance()
		{
			return (UI_WorldBossWindow)UIPackage.CreateObject("UI_WorldBoss","WorldBossWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_pageCtrl = GetControllerAt(0);
			m_mainPanel = (GButton)GetChildAt(0);
			m_pageBtnList = (GList)GetChildAt(1);
			// This is the UI_CntWorldBossMapItem wrapper; the actual GList is
			// m_list_items.m_list_items.
			m_list_items = (UI_CntWorldBossMapItem)GetChildAt(3);
			m_Tip = (UI_Tip)GetChildAt(4);
			// Index 5 is skipped. This cast succeeds only because UI_WorldBossBinder registers
			// UI_BruteForceView.
			m_cntBruteView = (UI_BruteForceView)GetChildAt(6);
		}
	}
}
