/*
 * Maps the main city window's children onto typed fields: four controllers, buttons, animated
 * clips, nested components such as the task panel, role info and hang-up view, several button
 * lists, a GM text input and a recharge button. All binding happens in ConstructFromXML by fixed
 * child index, so the field list mirrors the editor layout. Several fields use custom subclasses
 * from this namespace. FairyGUI instantiates these only if their URLs are registered with
 * UIObjectFactory before this window is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_MainCityNewWindow : GComponent
    {
        public Controller m_ctrl_chat;

        public Controller m_ctrl_guide;

        public Controller m_ctrl_meetEnemy;

        public Controller m_findingCtrl;

        public GLoader m_tribeClick;

        public GMovieClip m_ani_lv_up_map;

        public GButton m_testBattleBtn;

        public UI_ReturnBtn m_returnCmdBtn;

        public GButton m_changeBtn;

        public UI_AutoBattleBtn m_autoBattleBtn;

        public UI_AutoMeetEnmeyBtn m_autoMeetEnmeyBtn;

        public UI_ExitWatchBattleBtn m_exitWatchBattleBtn;

        public UI_testGmBtn m_modelButton;

        public GMovieClip m_ani_path_auto;

        public UI_ComMainTaskAndTeamNew m_cnt_task;

        public UI_ComMainLeftTop m_topPanel;

        public UI_ComChatInfo m_chatInfo;

        public UI_RoleInfoViewNew m_roleInfoView;

        public GProgressBar m_bar_exp;

        public GList m_list_mainBtns1;

        public GList m_list_mainBtns2;

        public UI_BtnSwith m_btn_swicth1;

        public GList m_list_topBtns;

        public GList m_list_leftBtns;

        public GList m_list_activityBtns;

        public UI_BtnSwith m_btn_swicth2;

        public GTextInput m_input_gm;

        public UI_testGmBtn m_btn_gm;

        public GGroup m_test;

        public GButton m_cnt_effect_tips;

        public UI_HangUp m_hangUpView;

        public UI_EmiratesSupremacyView m_emiratesSupremacyView;

        public GButton m_btn_ios_judge_setting;

        public UI_ButtonMainCityCommon m_collectorsButton;

        public GLoader m_webviewMask;

        public GButton m_GmBtn;

        public UI_ButtonMainCityCommon1 m_btn_recharge;

        public const string URL = "ui://zd864f1ghrpq94";

        public static UI_MainCityNewWindow CreateInstance()
        {
            return (UI_MainCityNewWindow)UIPackage.CreateObject("UI_MainCity", "MainCityNewWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            // This call must come first: the base method builds every child and controller from
            // the package XML, and the index lookups below read that result.
            base.ConstructFromXML(xml);
            // Controller indices 0 to 3 come from the component's own controller list, not from
            // its children.
            m_ctrl_chat = GetControllerAt(0);
            m_ctrl_guide = GetControllerAt(1);
            m_ctrl_meetEnemy = GetControllerAt(2);
            m_findingCtrl = GetControllerAt(3);
            m_tribeClick = (GLoader)GetChildAt(0);
            m_ani_lv_up_map = (GMovieClip)GetChildAt(1);
            m_testBattleBtn = (GButton)GetChildAt(2);
            // Casts to custom classes such as UI_ReturnBtn depend on their extension being
            // registered. An unregistered item yields a plain FairyGUI object, and the cast throws
            // InvalidCastException.
            m_returnCmdBtn = (UI_ReturnBtn)GetChildAt(3);
            m_changeBtn = (GButton)GetChildAt(4);
            m_autoBattleBtn = (UI_AutoBattleBtn)GetChildAt(5);
            m_autoMeetEnmeyBtn = (UI_AutoMeetEnmeyBtn)GetChildAt(6);
            m_exitWatchBattleBtn = (UI_ExitWatchBattleBtn)GetChildAt(7);
            m_modelButton = (UI_testGmBtn)GetChildAt(8);
            m_ani_path_auto = (GMovieClip)GetChildAt(9);
            m_cnt_task = (UI_ComMainTaskAndTeamNew)GetChildAt(10);
            m_topPanel = (UI_ComMainLeftTop)GetChildAt(11);
            m_chatInfo = (UI_ComChatInfo)GetChildAt(12);
            m_roleInfoView = (UI_RoleInfoViewNew)GetChildAt(13);
            m_bar_exp = (GProgressBar)GetChildAt(14);
            // Child 15 is skipped, and a child inserted or removed above this point in the editor
            // shifts every later index by one.
            m_list_mainBtns1 = (GList)GetChildAt(16);
            m_list_mainBtns2 = (GList)GetChildAt(17);
            m_btn_swicth1 = (UI_BtnSwith)GetChildAt(18);
            m_list_topBtns = (GList)GetChildAt(19);
            m_list_leftBtns = (GList)GetChildAt(20);
            m_list_activityBtns = (GList)GetChildAt(21);
            m_btn_swicth2 = (UI_BtnSwith)GetChildAt(22);
            // Child 23 is also skipped, so the GM input, the GM button and the m_test group sit at
            // positions 24 to 26.
            m_input_gm = (GTextInput)GetChildAt(24);
            m_btn_gm = (UI_testGmBtn)GetChildAt(25);
            m_test = (GGroup)GetChildAt(26);
            m_cnt_effect_tips = (GButton)GetChildAt(27);
            m_hangUpView = (UI_HangUp)GetChildAt(28);
            m_emiratesSupremacyView = (UI_EmiratesSupremacyView)GetChildAt(29);
            m_btn_ios_judge_setting = (GButton)GetChildAt(30);
            m_collectorsButton = (UI_ButtonMainCityCommon)GetChildAt(31);
            m_webviewMask = (GLoader)GetChildAt(32);
            m_GmBtn = (GButton)GetChildAt(33);
            m_btn_recharge = (UI_ButtonMainCityCommon1)GetChildAt(34);
        }
    }
}
