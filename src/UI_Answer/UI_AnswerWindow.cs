/*
 * Typed wrapper for the answer window. Once FairyGUI has built the window from package data,
 * ConstructFromXML stores its controller, its transition and selected children in public fields
 * that other code can use.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Answer
{
	public class UI_AnswerWindow : GComponent
	{
		public Controller m_ctrl_panel;
		public GButton m_Bg;
		public GComponent m_cnt_resource;
		public GButton m_btn_tips;
		public GTextField m_txt_anwser;
		public GList m_list_anwser;
		public GTextField m_txt_progress;
		public GLoader m_btn_box;
		public GTextField m_activitysTips;
		public GTextField m_TipsText;
		public Transition m_t0;
		public const string URL = "ui://9mz4n85joozs0";

		public static UI_AnswerWindow CreateInstance()
		{
			// This cast succeeds only if the binder has mapped this URL to this class before
			// creation.
			return (UI_AnswerWindow)UIPackage.CreateObject("UI_Answer","AnswerWindow");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			m_ctrl_panel = GetControllerAt(0);
			// Children are fetched by display-order index, so reordering children in the package
			// requires matching index and cast changes here. Indices 2, 4, 6, 7 and 9 are not
			// stored.
			m_Bg = (GButton)GetChildAt(0);
			m_cnt_resource = (GComponent)GetChildAt(1);
			m_btn_tips = (GButton)GetChildAt(3);
			m_txt_anwser = (GTextField)GetChildAt(5);
			m_list_anwser = (GList)GetChildAt(8);
			m_txt_progress = (GTextField)GetChildAt(10);
			m_btn_box = (GLoader)GetChildAt(11);
			m_activitysTips = (GTextField)GetChildAt(12);
			m_TipsText = (GTextField)GetChildAt(13);
			m_t0 = GetTransitionAt(0);
		}
	}
}
