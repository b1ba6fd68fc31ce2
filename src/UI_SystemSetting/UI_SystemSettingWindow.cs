/*
 * A settings window with three controllers, the system, battle, record and password-locker views,
 * a set of buttons and a page list. All are bound by fixed child position after the base layout is
 * built. Children 1, 2 and 4 are cast to extension classes, so UI_SystemSettingBinder.BindAll has
 * to run before the window is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_SystemSetting
{
    public class UI_SystemSettingWindow : GComponent
    {
        public Controller m_pageCtrl;
        public Controller m_ctrl_delete;
        public Controller m_ctrl_pc;
        public GButton m_bgFrame;
        public UI_SystemSettingView m_systemSetting;
        public UI_BattleSettingView m_battleSetting;
        public GComponent m_recordSetting;
        public UI_PasswordLockerView m_passwordLockerView;
        public GButton m_notice;
        public GButton m_reLoginBtn;
        public GButton m_btn_t_world;
        public GButton m_btn_t_team;
        public GButton m_btn_t_nearly;
        public GButton m_btn_t_clan;
        public GButton m_btn_t_check;
        public GButton m_btn_t_reject;
        public GButton m_btn_t_localworld;
        public GButton m_btn_black;
        public GButton m_btn_t_windowEXt;
        public GList m_pageList;
        public GButton m_deleteAccountBtn;
        public GButton m_btn_black_friend;
        public const string URL = "ui://xgfzhdhxbls80";

        public static UI_SystemSettingWindow CreateInstance()
        {
            return (UI_SystemSettingWindow)UIPackage.CreateObject("UI_SystemSetting", "SystemSettingWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are bound in order 0–2. Because all are Controller, reordering them in
            // the layout swaps their meaning without an error.
            m_pageCtrl = GetControllerAt(0);
            m_ctrl_delete = GetControllerAt(1);
            m_ctrl_pc = GetControllerAt(2);
            m_bgFrame = (GButton)GetChildAt(0);
            m_systemSetting = (UI_SystemSettingView)GetChildAt(1);
            m_battleSetting = (UI_BattleSettingView)GetChildAt(2);
            // m_recordSetting stays a plain GComponent, so it needs no extension registration.
            m_recordSetting = (GComponent)GetChildAt(3);
            m_passwordLockerView = (UI_PasswordLockerView)GetChildAt(4);
            m_notice = (GButton)GetChildAt(5);
            m_reLoginBtn = (GButton)GetChildAt(6);
            // The m_btn_t_* buttons sit on even indices 10–22 with unbound children between them,
            // followed by 23, 26, 29, 30 and 32. Inserting a child before 32 shifts every later
            // index.
            m_btn_t_world = (GButton)GetChildAt(10);
            m_btn_t_team = (GButton)GetChildAt(12);
            m_btn_t_nearly = (GButton)GetChildAt(14);
            m_btn_t_clan = (GButton)GetChildAt(16);
            m_btn_t_check = (GButton)GetChildAt(18);
            m_btn_t_reject = (GButton)GetChildAt(20);
            m_btn_t_localworld = (GButton)GetChildAt(22);
            m_btn_black = (GButton)GetChildAt(23);
            m_btn_t_windowEXt = (GButton)GetChildAt(26);
            m_pageList = (GList)GetChildAt(29);
            m_deleteAccountBtn = (GButton)GetChildAt(30);
            m_btn_black_friend = (GButton)GetChildAt(32);
        }
    }
}
