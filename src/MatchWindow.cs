/*
 * Shows matchmaking progress by following the model's match state. State 0 closes the window,
 * state 1 shows the player's own head against a blank opponent, and state 2 fills up to five heads
 * per side from MyTeams and OtherTeams. refreshView runs on each Show and on every match-state
 * event, and the window also closes when the battle view event fires. Init gathers the ten head
 * slots into two lists in slot order, so list index i maps to team index i.
 */
using System;
using System.Collections.Generic;
using UI_Entertainment;
using BrinoVex;

public class MatchWindow : ILGame.UIBaseViewMode
{
    #region m_data
    private UI_MatchWindow window_root;
    private UI_ComPkMatch window;
    private List<UI_Entertainment.UI_ComHeadExt> myTeamList = new List<UI_Entertainment.UI_ComHeadExt>();
    private List<UI_Entertainment.UI_ComHeadExt> otherTeamList = new List<UI_Entertainment.UI_ComHeadExt>();
    #endregion

    #region window
    public override string name { get => "MatchWindow"; }

    public override string Package => "UI_Entertainment";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    //比背景层级高两级
    public override int sortOrder => base.sortOrder + 2;

    public override void Init()
    {
        base.Init();
        window_root = getUiWindow<UI_MatchWindow>();
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Entertainment_Pk_MacthState_Update, refreshView);
        // Closing on ShowBattleView removes the match screen once a battle starts.
        EventDispatcher.AddEventListener(EventID.ShowBattleView, OnClickClose);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Entertainment_Pk_MacthState_Update, refreshView);
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, OnClickClose);
    }
    void initView()
    {
        // Clearing first keeps each list at five slots if initView runs again, instead of
        // appending a second set.
        myTeamList?.Clear();
        otherTeamList?.Clear();
        window = window_root.m_cnt_pk_match;
        myTeamList.Add(window.m_my_player1);
        myTeamList.Add(window.m_my_player2);
        myTeamList.Add(window.m_my_player3);
        myTeamList.Add(window.m_my_player4);
        myTeamList.Add(window.m_my_player5);
        otherTeamList.Add(window.m_other_player1);
        otherTeamList.Add(window.m_other_player2);
        otherTeamList.Add(window.m_other_player3);
        otherTeamList.Add(window.m_other_player4);
        otherTeamList.Add(window.m_other_player5);
        // The close button and the cancel button both go through OnClickCancel, so both follow the
        // same state-dependent path.
        window.m_closeBtn.onClick.Add(OnClickCancel);
        window.m_btn_cancel.onClick.Add(OnClickCancel);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    private void refreshView()
    {
        if (HotSingleton<ILGame.EntertainmentModel>.Ins.state == 0)
        {
            Zero.Log.Zero1("不在匹配中或匹配中断");
            OnClickClose();
        }
        else if (HotSingleton<ILGame.EntertainmentModel>.Ins.state == 1) //等待玩家
        {
            window.m_ctrl_state.selectedIndex = 0;//等待中
            // In the waiting state only the player's own head and name are shown; the opponent
            // side is reset to a blank head and an empty name.
            new ILGame.HeadButton(window.m_my_head.m_cnt_head, HotSingleton<ILGame.PlayerModel>.Ins.PlayerData);
            window.m_my_head.m_txt_name.text = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleName;
            new ILGame.HeadButton(window.m_other_head.m_cnt_head);
            window.m_other_head.m_txt_name.text = "";
        }
        else if (HotSingleton<ILGame.EntertainmentModel>.Ins.state == 2) //匹配到玩家
        {
            for (int i = 0; i < myTeamList.Count; i++)
            {
                // Slots past the team count, and null entries, are left untouched, so they keep
                // whatever they showed before.
                if (i < HotSingleton<ILGame.EntertainmentModel>.Ins.MyTeams.Count)
                {
                    UI_ComHeadExt team = myTeamList[i];
                    ILGame.SimplePlayerInfo player = HotSingleton<ILGame.EntertainmentModel>.Ins.MyTeams[i];
                    if (player != null)
                    {
                        new ILGame.HeadButton(team.m_cnt_head, player);
                        team.m_txt_name.text = player.RoleName;
                    }
                }
            }

            for (int i = 0; i < otherTeamList.Count; i++)
            {
                if (i < HotSingleton<ILGame.EntertainmentModel>.Ins.OtherTeams.Count)
                {
                    UI_ComHeadExt team = otherTeamList[i];
                    ILGame.SimplePlayerInfo player = HotSingleton<ILGame.EntertainmentModel>.Ins.OtherTeams[i];
                    if (player != null)
                    {
                        new ILGame.HeadButton(team.m_cnt_head, player);
                        team.m_txt_name.text = player.RoleName;
                    }
                }
            }

            // The display state comes from the opponent count: 1 maps to index 1, 2 to index 2 and
            // 5 to index 3. Counts of 3, 4 or any other value leave the controller where it was.
            switch (HotSingleton<ILGame.EntertainmentModel>.Ins.OtherTeams.Count)
            {
                case 1:
                    window.m_ctrl_state.selectedIndex = 1;//匹配到1个玩家
                    break;
                case 2:
                    window.m_ctrl_state.selectedIndex = 2;//匹配到2个玩家
                    break;
                case 3:
                case 4:
                    break;
                case 5:
                    window.m_ctrl_state.selectedIndex = 3;//匹配到5个玩家
                    break;
            }
        }
    }

    public override void Close()
    {
        base.Close();
    }
    private void OnClickCancel()
    {
        // Once matched (state 2), cancelling only closes the window and sends no cancel request.
        // Otherwise it asks the server to cancel, and this path does not close the window;
        // refreshView closes it when the state reads 0.
        if (HotSingleton<ILGame.EntertainmentModel>.Ins.state == 2)
        {
            OnClickClose();
            return;
        }
        HotSingleton<ILGame.ProxyMgr>.Ins.entertainmentProxy.ReqPkCancelMatch();
    }
    #endregion
}
