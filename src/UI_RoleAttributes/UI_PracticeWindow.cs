/*
 * Binds the outer practice screen: three controllers, a background, a pet model holder, title
 * lists, a tips button, the nested UI_PracticeView and UI_PracticeChoose, a tag list and two
 * transitions. The framework constructs the nested views as children, so their own fields are
 * ready by the time these casts run.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
	public class UI_PracticeWindow : GComponent
	{
		public Controller m_isLevel;
		public Controller m_isShowSelect;
		public Controller m_tagCon;
		public GButton m_Bg;
		public GComponent m_petModel;
		public GButton m_minimumItem;
		public GList m_roleAttriTitleList;
		public GList m_petAttriTitleList;
		public GButton m_tipsButton;
		public UI_PracticeView m_PracticeView;
		public GList m_tagList;
		public UI_PracticeChoose m_practiceChoose;
		public Transition m_t0;
		public Transition m_shakeShow;

		public const string URL = "ui://qqe8rdvlrkv44l";

		public static UI_PracticeWindow CreateInstance()
		{
			return (UI_PracticeWindow)UIPackage.CreateObject("UI_RoleAttributes", "PracticeWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isLevel = GetControllerAt(0);
			m_isShowSelect = GetControllerAt(1);
			m_tagCon = GetControllerAt(2);
			m_Bg = (GButton)GetChildAt(0);
			m_petModel = (GComponent)GetChildAt(4);
			m_minimumItem = (GButton)GetChildAt(7);
			m_roleAttriTitleList = (GList)GetChildAt(11);
			m_petAttriTitleList = (GList)GetChildAt(13);
			m_tipsButton = (GButton)GetChildAt(14);
			// This cast and the one at child 18 depend on the binder having registered
			// UI_PracticeView and UI_PracticeChoose before this window is created.
			m_PracticeView = (UI_PracticeView)GetChildAt(16);
			m_tagList = (GList)GetChildAt(17);
			m_practiceChoose = (UI_PracticeChoose)GetChildAt(18);
			// Transitions come from their own list and are read by position, like controllers.
			m_t0 = GetTransitionAt(0);
			m_shakeShow = GetTransitionAt(1);
		}
	}
}
