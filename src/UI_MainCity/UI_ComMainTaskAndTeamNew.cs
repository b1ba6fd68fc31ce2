/*
 * Wraps the ComMainTaskAndTeamNew component and exposes as fields six controllers, the task and
 * team lists, the team action buttons, the tab buttons, the chief rank and map lists, a group and
 * a transition. ConstructFromXML fills them by index right after the base class builds the
 * children, so every index must match the package layout. Controllers, children and transitions
 * each use their own index sequence.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComMainTaskAndTeamNew : GComponent
    {
        public Controller m_ctrl_selected;
        public Controller m_ctrl_team_state;
        public Controller m_ctrl_teamBtn;
        public Controller m_ctrl_btns;
        public Controller m_cheif_Btn_Ctr;
        public Controller m_chiefIsLeader;
        public GList m_list_task;
        public GList m_list_team;
        public GTextField m_txt_team_tips;
        public GButton m_btn_join_team;
        public GButton m_btn_create_team;
        public GButton m_btn_back_team;
        public GButton m_btn_exit_team;
        public GButton m_btn_task;
        public GButton m_btn_team;
        public GButton m_btn_arrow;
        public GButton m_chief_btn_Rank;
        public GButton m_chief_btn_mapPeople;
        public GButton m_chief_btn_team;
        public GList m_chiefPepleInMapList;
        public GList m_chiefRankList;
        public UI_ChiefRankBtn m_myRankInfo;
        public GGroup m_chiefGroup;
        public GButton m_redpoint;
        public Transition m_show;
        public const string URL = "ui://zd864f1ghrpq96";

        public static UI_ComMainTaskAndTeamNew CreateInstance()
        {
            return (UI_ComMainTaskAndTeamNew)UIPackage.CreateObject("UI_MainCity", "ComMainTaskAndTeamNew");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_selected = GetControllerAt(0);
            m_ctrl_team_state = GetControllerAt(1);
            m_ctrl_teamBtn = GetControllerAt(2);
            m_ctrl_btns = GetControllerAt(3);
            m_cheif_Btn_Ctr = GetControllerAt(4);
            m_chiefIsLeader = GetControllerAt(5);
            // Children 0, 2, 7, 10 and 11 are left unbound, so the indices here are not
            // consecutive.
            m_list_task = (GList)GetChildAt(1);
            m_list_team = (GList)GetChildAt(3);
            m_txt_team_tips = (GTextField)GetChildAt(4);
            m_btn_join_team = (GButton)GetChildAt(5);
            m_btn_create_team = (GButton)GetChildAt(6);
            m_btn_back_team = (GButton)GetChildAt(8);
            m_btn_exit_team = (GButton)GetChildAt(9);
            m_btn_task = (GButton)GetChildAt(12);
            m_btn_team = (GButton)GetChildAt(13);
            m_btn_arrow = (GButton)GetChildAt(14);
            m_chief_btn_Rank = (GButton)GetChildAt(15);
            m_chief_btn_mapPeople = (GButton)GetChildAt(16);
            m_chief_btn_team = (GButton)GetChildAt(17);
            m_chiefPepleInMapList = (GList)GetChildAt(18);
            m_chiefRankList = (GList)GetChildAt(19);
            // UI_ChiefRankBtn must be registered in BindAll before construction, or this cast
            // throws.
            m_myRankInfo = (UI_ChiefRankBtn)GetChildAt(20);
            // In FairyGUI a GGroup is itself an entry in the child list, so it has its own index.
            m_chiefGroup = (GGroup)GetChildAt(21);
            // m_redpoint is typed as a button, so the child at index 22 must be a button component
            // for this cast to hold.
            m_redpoint = (GButton)GetChildAt(22);
            m_show = GetTransitionAt(0);
        }
    }
}
