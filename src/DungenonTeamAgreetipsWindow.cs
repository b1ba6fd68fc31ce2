/*
 * Shows a team vote prompt for entering a brave realm land. It lists each member's vote, fills a
 * progress bar with the number of agreeing members, and lets the local player send an agree vote.
 * RefreshView pulls the vote data from DungeonModel through RefreshData. It runs at init and again
 * on every Dungeon_BraveVote_Update event, and sizes the list so that ItemRender can index the
 * vote infos. A repeating timer started in Show counts timeCount down and closes the window at
 * zero, and Close stops that timer.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Collections.Generic;
using UI_Dungeon;
using UI_Public;
using Zero;
using BrinoVex;

public class DungenonTeamAgreetipsWindow : UIBaseViewMode
{
    UI_DungenonTeamAgreetipsWindow window;

    List<PBTeamMember> teamDataList;  //临时的队伍数据

    /// <summary>
    /// Latest vote reply read from DungeonModel. ItemRender, RefreshView and CalculateCurrentVale
    /// all index its Infos, so RefreshData must set it before the list is drawn.
    /// </summary>
    AckBraveRealmVote cmdInfo;
    ConfigBraveLandViewVO configBraveLandViewVo;
    ConfigBraveRealmVO configBraveRealmVo;

    public override string name => "DungenonTeamAgreetipsWindow";

    public override string Package => "UI_Dungeon";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    FixedTimer m_timer;
    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_DungenonTeamAgreetipsWindow>();
        InitView();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        SetTimer();
    }

    /// <summary>
    /// The null check keeps repeated Show calls from stacking timers. Close nulls the field, so the
    /// next Show starts a fresh one.
    /// </summary>
    void SetTimer()
    {
        if (m_timer == null)
        {
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(30, 1, TimeOutCallBack);
        }
    }
    /// <summary>
    /// Remaining count, shown as minutes and seconds. RefreshData overwrites it with
    /// DungeonModel.voteTime, so 30 only holds until the first refresh.
    /// </summary>
    int timeCount = 30;
    /// <summary>
    /// Each tick takes one from timeCount. With a voteTime of 3, the third tick reaches 0, clears
    /// DungeonModel.voteState and closes the window. Each tick also shows the time group that
    /// RefreshView hides.
    /// </summary>
    private void TimeOutCallBack(FixedTimer obj)
    {
        timeCount--;
        if (timeCount <= 0)
        {
            timeCount = 0;
            HotSingleton<DungeonModel>.Ins.voteState = false;
            WindowManager.Instance.Close<DungenonTeamAgreetipsWindow>();
        }
        window.m_timegroup.visible = true;
        window.m_time.SetVar("time", Utils.TimeMinuteSec(timeCount)).FlushVars();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Dungeon_BraveVote_Update, RefreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Dungeon_BraveVote_Update, RefreshView);
    }

    #region private
    void InitView()
    {
        InitBtns();
        InitList();

        RefreshView();
    }

    private void RefreshData()
    {
        cmdInfo = HotSingleton<DungeonModel>.Ins.AckBraveRealmVoteData;
        timeCount = HotSingleton<DungeonModel>.Ins.voteTime;

        // When no land is selected, the config fields keep their earlier values, and on a first
        // open they stay null, so RefreshView skips the cost text and AgreeTeam sends nothing.
        if (HotSingleton<DungeonModel>.Ins.SelectBraveLandViewVo != null)
        {
            configBraveLandViewVo = HotSingleton<DungeonModel>.Ins.SelectBraveLandViewVo;
            configBraveRealmVo = HotSingleton<ConfigBraveRealmMgr>.Ins.getVO(configBraveLandViewVo.id);
        }
    }

    void InitBtns()
    {
        window.m_btn_back.onClick.Add(CloseView);
        window.m_agreeVote.onClick.Add(AgreeTeam);
    }

    void InitList()
    {
        window.m_teamLIst.itemRenderer = ItemRender;
    }

    /// <summary>
    /// The index comes from the list, whose numItems RefreshView sets to Infos.Count. For the local
    /// player's row, the agree button is hidden once that player's state is 1.
    /// </summary>
    private void ItemRender(int index, GObject cell)
    {
        UI_DungenonTeamAgreeItem item = cell as UI_DungenonTeamAgreeItem;

        PBBraveRealmVoteInfo info = cmdInfo.Infos[index];
        PBSimplePlayerInfo player = info.Player;

        new HeadButton(item.m_head, player);

        if (info.Player.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
        {
            window.m_agreeVote.visible = !(info.State == 1);
        }

        item.m_nick.text = FGUIUtils.GetColorNameStr(player.RoleName, player.Transmigration);
        item.m_stateCtr.selectedIndex = info.State;
    }

    /// <summary>
    /// Sends vote value 1 with the selected land's id. It does nothing until RefreshData has picked
    /// up a land config.
    /// </summary>
    void AgreeTeam(EventContext context)
    {
        if (configBraveLandViewVo == null)
        {
            return;
        }
        HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqBraveRealmChoiceVote(1, configBraveLandViewVo.id);
    }

    /// <summary>
    /// Any member in state 0 or 2 keeps the window open. Once no member has either state, the
    /// window closes, and that includes an empty Infos. For example, states 1, 1, 0 keep it open
    /// and set the bar to 2 of 3.
    /// </summary>
    void RefreshView()
    {
        RefreshData();

        bool CanClose = true;
        for (int i = 0; i < cmdInfo.Infos.Count; i++)
        {
            PBBraveRealmVoteInfo info = cmdInfo.Infos[i];
            if (info.State == 0 || info.State == 2)
            {
                CanClose = false;
            }
        }

        if (CanClose)
        {
            WindowManager.Instance.Close<DungenonTeamAgreetipsWindow>();
        }


        window.m_timegroup.visible = false;

        window.m_agreeBar.max = cmdInfo.Infos.Count;
        window.m_agreeBar.value = CalculateCurrentVale();
        if (configBraveLandViewVo != null)
        {
            // cost[1] is formatted as a count (3 becomes "X3") and passed to the call on cost[0].
            // The land name is looked up through its language id.
            window.m_spendDescText.SetVar("itemName", configBraveRealmVo.cost[0].getPetQualityColorById(string.Format("X{0}", configBraveRealmVo.cost[1])))
                .SetVar("mapNmae", configBraveLandViewVo.name.GetStringByLangID(true))
                .FlushVars();
        }

        window.m_teamLIst.numItems = cmdInfo.Infos.Count;
    }

    /// <summary>
    /// Counts the members in state 1, which the progress bar shows against the total member count.
    /// </summary>
    double CalculateCurrentVale()
    {
        int curretValue = 0;
        for (int i = 0; i < cmdInfo.Infos.Count; i++)
        {
            if (cmdInfo.Infos[i].State == 1)
            {
                curretValue += 1;
            }
        }
        return curretValue;
    }

    void CloseView()
    {
        WindowManager.Instance.Close<DungenonTeamAgreetipsWindow>();
    }

    #endregion


    /// <summary>
    /// Stops and drops the countdown so it cannot tick after the window is closed.
    /// </summary>
    public override void Close()
    {
        base.Close();
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
}
