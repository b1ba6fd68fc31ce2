/*
 * Boss detail window that binds five controllers and a long set of loaders, texts, lists, buttons
 * and nested typed components by child index. Other code uses it as one object for the story,
 * rewards, pass records, player lists and pet information. The nested fields need UI_CntIsrand,
 * UI_list_player, UI_Tip, UI_CntAttrisInfo and UI_CntPetItem2 registered in UI_WorldBossBinder
 * before the window is created, since the casts below require those exact types.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_WorldBoss
{
	public class UI_WorldBossDetailWindow : GComponent
	{
		/// <summary>
		/// Five controllers at indices 0 to 4, in an index space separate from the children.
		/// </summary>
		public Controller m_ctrl_status;
		public Controller m_ctrl_isPetInfo;
		public Controller m_ctl_isHavePetData;
		public Controller m_Ctl_Color;
		public Controller m_PlayerListPage;
		public GLoader m_bg;
		public GLoader m_bg1;
		/// <summary>
		/// The thirteen numbered loaders fill children 2 to 14 in order, so m_dtN is child N+1; for
		/// example, m_dt7 is child 8.
		/// </summary>
		public GLoader m_dt1;
		public GLoader m_dt2;
		public GLoader m_dt3;
		public GLoader m_dt4;
		public GLoader m_dt5;
		public GLoader m_dt6;
		public GLoader m_dt7;
		public GLoader m_dt8;
		public GLoader m_dt9;
		public GLoader m_dt10;
		public GLoader m_dt11;
		public GLoader m_dt12;
		public GLoader m_dt13;
		/// <summary>
		/// Typed as UI_CntIsrand, so the child at index 16 must be created as that registered
		/// extension.
		/// </summary>
		public UI_CntIsrand m_bg_m;
		public GLoader m_bg2;
		public GImage m_reward_bg;
		public GList m_list_reward;
		public GLoader m_title_bg;
		public GTextField m_txt_title;
		public GTextField m_txt_story;
		public GList m_list_desc;
		public GList m_list_reward1;
		public GButton m_btn_go;
		public GLoader m_btn_back;
		public GLoader m_boss_title;
		public GComponent m_cnt_bossModel;
		public GList m_list_passBoss;
		public GTextField m_TeamTitleText;
		public GTextField m_txt_passTime;
		public UI_list_player m_list_player;
		public GLoader m_btn_Left;
		public GLoader m_btn_Right;
		public GButton m_btn_search;
		public UI_Tip m_Tip;
		public GGraph m_btn_petInfo_back;
		public GTextField m_txt_skill_desc;
		public GButton m_btn_goget;
		public GTextField m_petName;
		public GComponent m_petModel;
		public GButton m_gradeButton;
		public UI_CntAttrisInfo m_cnt_petAttris;
		public GList m_natureList;
		public GList m_list_pets;
		public GTextField m_Tip2;
		public UI_CntPetItem2 m_NoDataPetItem;
		public GTextField m_boss_title_text;
		public const string URL = "ui://3wn4rxy8bebz2";

		public static UI_WorldBossDetailWindow CreateInstance()
		{
			return (UI_WorldBossDetailWindow)UIPackage.CreateObject("UI_WorldBoss","WorldBossDetailWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_status = GetControllerAt(0);
			m_ctrl_isPetInfo = GetControllerAt(1);
			m_ctl_isHavePetData = GetControllerAt(2);
			m_Ctl_Color = GetControllerAt(3);
			m_PlayerListPage = GetControllerAt(4);
			m_bg = (GLoader)GetChildAt(0);
			m_bg1 = (GLoader)GetChildAt(1);
			m_dt1 = (GLoader)GetChildAt(2);
			m_dt2 = (GLoader)GetChildAt(3);
			m_dt3 = (GLoader)GetChildAt(4);
			m_dt4 = (GLoader)GetChildAt(5);
			m_dt5 = (GLoader)GetChildAt(6);
			m_dt6 = (GLoader)GetChildAt(7);
			m_dt7 = (GLoader)GetChildAt(8);
			m_dt8 = (GLoader)GetChildAt(9);
			m_dt9 = (GLoader)GetChildAt(10);
			m_dt10 = (GLoader)GetChildAt(11);
			m_dt11 = (GLoader)GetChildAt(12);
			m_dt12 = (GLoader)GetChildAt(13);
			m_dt13 = (GLoader)GetChildAt(14);
			// Index 15 is skipped between the last numbered loader and this component.
			m_bg_m = (UI_CntIsrand)GetChildAt(16);
			m_bg2 = (GLoader)GetChildAt(17);
			m_reward_bg = (GImage)GetChildAt(18);
			m_list_reward = (GList)GetChildAt(19);
			// Indices 20 to 22 have no field. Later gaps are wider, such as 29 to 39 between the
			// story text and the description list.
			m_title_bg = (GLoader)GetChildAt(23);
			m_txt_title = (GTextField)GetChildAt(24);
			m_txt_story = (GTextField)GetChildAt(28);
			m_list_desc = (GList)GetChildAt(40);
			m_list_reward1 = (GList)GetChildAt(47);
			m_btn_go = (GButton)GetChildAt(49);
			m_btn_back = (GLoader)GetChildAt(51);
			m_boss_title = (GLoader)GetChildAt(52);
			m_cnt_bossModel = (GComponent)GetChildAt(53);
			m_list_passBoss = (GList)GetChildAt(54);
			m_TeamTitleText = (GTextField)GetChildAt(56);
			m_txt_passTime = (GTextField)GetChildAt(59);
			// m_list_player is the UI_list_player wrapper, not a GList; its own GList is
			// m_list_player.m_list_player.
			m_list_player = (UI_list_player)GetChildAt(61);
			m_btn_Left = (GLoader)GetChildAt(62);
			m_btn_Right = (GLoader)GetChildAt(63);
			m_btn_search = (GButton)GetChildAt(64);
			// m_Tip holds a UI_Tip whose text is m_Tip.m_TipText, while m_Tip2 below is a plain
			// GTextField.
			m_Tip = (UI_Tip)GetChildAt(65);
			// The pet-info back control is a GGraph at index 66, not a button.
			m_btn_petInfo_back = (GGraph)GetChildAt(66);
			m_txt_skill_desc = (GTextField)GetChildAt(70);
			m_btn_goget = (GButton)GetChildAt(71);
			m_petName = (GTextField)GetChildAt(77);
			m_petModel = (GComponent)GetChildAt(78);
			m_gradeButton = (GButton)GetChildAt(79);
			m_cnt_petAttris = (UI_CntAttrisInfo)GetChildAt(80);
			m_natureList = (GList)GetChildAt(81);
			m_list_pets = (GList)GetChildAt(86);
			m_Tip2 = (GTextField)GetChildAt(87);
			m_NoDataPetItem = (UI_CntPetItem2)GetChildAt(88);
			// The highest bound index is 90. Inserting a child before any of these positions in
			// the package shifts all later indices and breaks the casts.
			m_boss_title_text = (GTextField)GetChildAt(90);
		}
	}
}
