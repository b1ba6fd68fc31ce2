/*
 * Shows the arena ranking screen for either ladder or cross-server mode: a virtual list of ranked
 * players, the player's own rank row, arena status (challenges left, tier, open-time countdown,
 * battle report) and reward buttons with red dots. Show reads the mode from ArenaModel, then
 * onPageChanged sends the home-page and ranking requests for the selected tab, and refreshView
 * fills the view from whatever the models hold right now. Server replies arrive later as
 * dispatched events that re-run updateRankInfo, updateArenaInfo and updateState.
 * m_rankServiceType, m_pageIndex and m_rankingType are shared by every request and lookup, so they
 * must be set before any update reads them. A repeating timer drives the countdown until it runs
 * out or the window closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FairyGUI;
using Zero;
using ILGame;
using ProtoVO;
using UI_Arena;
using BrinoVex;

public class ArenaRankingWindow : UIBaseViewMode
{
    /// <summary>
    /// Reused buffer for the battle report; updateArenaReport clears it on every call.
    /// </summary>
    StringBuilder content = new StringBuilder();

    UI_ArenaRankingWindow window;

    UIModel m_model;

    // 排行榜数据
    List<RankPlayerInfo> m_rankData;
    // 自身排行信息
    RankPlayerInfo m_myRank;
    // 竞技场数据
    AckArenaHomePage m_arenaData;
    // 0 天梯 1 跨服
    int m_rankServiceType = 0;
    // 页数
    int m_pageIndex;
    // 排行榜类型
    RankingType m_rankingType;

    /// <summary>
    /// Red dots of the first two reward buttons, captured in initView and written by
    /// updateRedPoint.
    /// </summary>
    GImage m_redPoint1;
    GImage m_redPoint2;

    // 倒计时
    FixedTimer m_timer = null;
    /// <summary>
    /// Seconds left on the open-time countdown; TimeDownCallBack lowers it by one per tick.
    /// </summary>
    int serviceTime;
    /// <summary>
    /// True when the report shows only the player's own battles; mirrors the info-view toggle.
    /// </summary>
    bool isLookMe = false;

    public override string name
    {
        get
        {
            return "ArenaRankingWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Arena";
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    /// <summary>
    /// Sits one step below the base order, so windows with the base order draw above this one.
    /// </summary>
    public override int sortOrder
    {
        get
        {
            return base.sortOrder - 1;
        }
    }

    public override void Init()
    {
        base.Init();
        // The window must be fetched before initView, because every binding there goes through it.
        window = getUiWindow<UI_ArenaRankingWindow>();
        initView();
    }

    public override void AddListener()
    {
        base.AddListener();
        // This binds the int overload of updateRankInfo, which filters by ranking type before
        // refreshing.
        EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
        EventDispatcher.AddEventListener(EventID.Arena_RankMacth_Update, updateArenaInfo);
        EventDispatcher.AddEventListener<int>(EventID.Arena_MacthState_Update, updateState);
    }

    public override void RemoveListener()
    {
        // Uses the same delegates as AddListener, so each registration is removed.
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
        EventDispatcher.RemoveEventListener(EventID.Arena_RankMacth_Update, updateArenaInfo);
        EventDispatcher.RemoveEventListener<int>(EventID.Arena_MacthState_Update, updateState);
    }

    void initView()
    {
        window.m_Bg.GetChild("closeButton").onClick.Add(onClickCloseBtn);
        window.m_tipsBtn.onClick.Add(onOpenTips);

        window.m_infoView.m_toggle.onChanged.Add(onReportChange);
        window.m_infoView.m_rankSign.onClick.Add(openRankLevelView);
        window.m_infoView.m_openBagBtn.onClick.Add(onOpenBagBtn);
        window.m_infoView.m_openPetBtn.onClick.Add(onOpenPetBtn);
        window.m_infoView.m_openTeamBtn.onClick.Add(onOpenTeamBtn);
        window.m_infoView.m_goRankBtn.onClick.Add(onGoRank);

        // The list is virtual: cells are created only for visible rows, and onRenderRankList fills
        // each one by index, so m_rankData must be set before numItems is.
        window.m_rankList.itemRenderer = onRenderRankList;
        window.m_rankList.SetVirtual();

        // Each reward button keeps its index in data, which onClickRewardBtn reads. Because btn is
        // declared inside the loop, each click lambda captures its own button. The button
        // controller is set to the same index to pick its look.
        for(int i = 0; i < window.m_rewardBtnList.numChildren; i++)
        {
            var btn = window.m_rewardBtnList.GetChildAt(i) as UI_RewardButton;

            if (i == 0) m_redPoint1 = btn.m_redpoint;
            if (i == 1) m_redPoint2 = btn.m_redpoint;

            btn.data = i;

            btn.onClick.Add(() =>
            {
                onClickRewardBtn(btn);
            });
            
            btn.m_RewardButton.selectedIndex = i;
        }

        // Switching tabs re-runs onPageChanged, which sends fresh requests for the new page.
        window.m_arena.onChanged.Add(onPageChanged);
    }

    protected override void OnRedDotRefreshEvent(string redDotType, bool state)
    {
        // Only red-dot types whose name contains "dungeon" trigger a refresh; all others are
        // ignored.
        if(redDotType.Contains("dungeon"))
        {
            updateRedPoint();
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // Must be set before onPageChanged, because the requests and the ranking type depend on
        // it.
        m_rankServiceType = HotSingleton<ArenaModel>.Ins.crossService;

        // 设置当前选中页
        onPageChanged();
        window.m_pageBtnList.selectedIndex = m_pageIndex;

        // 请求数据
        refreshView();
    }

    /// <summary>
    /// Maps mode and tab to a ranking type: mode 0 gives the ladder types, any other mode the
    /// cross-server ones. pvpType 1 and 2 pick 1v1 and 2v2, and any other value falls to 5v5. For
    /// example, mode 1 with pvpType 2 gives Arena_CrossPvp_2v2.
    /// </summary>
    RankingType getRankType(int macthType, int pvpType)
    {
        if(macthType == 0)
        {
            if (pvpType == 1) return RankingType.Arena_Pvp_1v1;
            if (pvpType == 2) return RankingType.Arena_Pvp_2v2;
            return RankingType.Arena_Pvp_5v5;
        }
        else
        {
            if (pvpType == 1) return RankingType.Arena_CrossPvp_1v1;
            if (pvpType == 2) return RankingType.Arena_CrossPvp_2v2;
            return RankingType.Arena_CrossPvp_5v5;
        }
    }

    void onPageChanged()
    {
        m_pageIndex = window.m_arena.selectedIndex;
        // Tabs are zero-based but the request takes 1-based values, so tab 0 asks for page 1.
        HotSingleton<ProxyMgr>.Ins.arenaProxy.ReqHomePage(m_rankServiceType, m_pageIndex + 1);

        m_rankingType = getRankType(m_rankServiceType, m_pageIndex + 1);
        // 查询当前排行榜
        HotSingleton<ProxyMgr>.Ins.rankingProxy.ReqRank(m_rankingType, m_rankServiceType == 1);

    }

    private void refreshView()
    {
        // Each show starts with the full report, not just the player's own battles.
        window.m_infoView.m_toggle.selected = false;
        isLookMe = window.m_infoView.m_toggle.selected;
        // The character model is created once and then only has its animation swapped on later
        // shows.
        if (m_model == null)
        {
            m_model = AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(), window.m_model);
        }
        else
        {
            m_model.SetAnimation((uint)ThingMgr.gRole.getPlayerAnimationId(), true);
        }
        window.m_myRank.touchable = false;
        updateRankInfo();
        updateArenaInfo();

        // 红点
        updateRedPoint();
    }

    /// <summary>
    /// Ladder mode always uses the first pair of red-point configs, whatever the tab. Cross-server
    /// mode picks a pair by tab, and any tab index above 1 uses the last pair; for example, tab 1
    /// reads 1305 and 1306.
    /// </summary>
    void updateRedPoint()
    {
        if (m_rankServiceType == 0)
        {
            ConfigRedPointVO pointVO1 = HotSingleton<ConfigRedPointMgr>.Ins.getVO(1301);
            ConfigRedPointVO pointVO2 = HotSingleton<ConfigRedPointMgr>.Ins.getVO(1302);
            m_redPoint1.visible = HotSingleton<RedDotManager>.Ins.GetRedDotValue(pointVO1.redPointPath); 
            m_redPoint2.visible = HotSingleton<RedDotManager>.Ins.GetRedDotValue(pointVO2.redPointPath);
        }
        else
        {
            int index1, index2;
            if(m_pageIndex == 0)
            {
                index1 = 1303;
                index2 = 1304;
            }
            else if (m_pageIndex == 1)
            {
                index1 = 1305;
                index2 = 1306;
            }
            else
            {
                index1 = 1307;
                index2 = 1308;
            }
            ConfigRedPointVO pointVO1 = HotSingleton<ConfigRedPointMgr>.Ins.getVO(index1);
            ConfigRedPointVO pointVO2 = HotSingleton<ConfigRedPointMgr>.Ins.getVO(index2);
            m_redPoint1.visible = HotSingleton<RedDotManager>.Ins.GetRedDotValue(pointVO1.redPointPath);
            m_redPoint2.visible = HotSingleton<RedDotManager>.Ins.GetRedDotValue(pointVO2.redPointPath);
        }
        
    }

    /// <summary>
    /// Reads the cached ranking for m_rankingType. Setting numItems makes the virtual list render,
    /// and the list then scrolls back to the top. The player's own row is drawn with isSelf set,
    /// which gives it its own badge.
    /// </summary>
    void updateRankInfo()
    {
        m_myRank = HotSingleton<RankingModel>.Ins.GetMyRankingInfo(m_rankingType);
        m_rankData = HotSingleton<RankingModel>.Ins.GetRankingInfo(m_rankingType);

        window.m_rankList.numItems = m_rankData.Count;
        window.m_rankList.ScrollToView(0);

        // 自身排行信息赋值
        setRankItemData(window.m_myRank, m_myRank, true);
    }

    /// <summary>
    /// Fills the info panel from the cached arena data for the current mode, or with defaults when
    /// none has arrived yet. Tier controllers are zero-based, so config TypeIndex 3 selects index
    /// 2, and a missing config counts as tier 1.
    /// </summary>
    void updateArenaInfo()
    {
        m_arenaData = HotSingleton<ArenaModel>.Ins.GetArenaData(m_rankServiceType);

        if (m_arenaData != null)
        {
            window.m_infoView.m_challngeNum.text = $"{m_arenaData.RemainTimes}";
            var vo = HotSingleton<ConfigRankingMgr>.Ins.getVO(m_arenaData.RankConfigId);
            var level = vo != null ? vo.TypeIndex : 1;
            window.m_infoView.m_level.selectedIndex = level - 1;
            window.m_infoView.m_openTime.m_timeCtrl.selectedIndex = m_arenaData.RemainTime > 0 ? 1 : 0;
            if (m_arenaData.RemainTime > 0)
            {
                // RemainTime is in milliseconds and integer division truncates it, so 90500
                // becomes 90 seconds.
                serviceTime = (int)m_arenaData.RemainTime / 1000;
                window.m_infoView.m_openTime.title = $"{Utils.TimeFormat(serviceTime, Utils.TimeFormatFlags.All)}";
                if (m_timer==null)
                {
                    // The timer is created only once and repeats every second, calling
                    // TimeDownCallBack. Later updates restart it with the new seconds.
                    m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(serviceTime, 1f, TimeDownCallBack);
                }
                else
                {
                    m_timer.Start(serviceTime);
                }
            }
            else
            {
                serviceTime = 0;
                clearTimer();
            }
            window.m_infoView.m_rankSign.m_ranklevel.selectedIndex = vo == null ? 0 :vo.TypeIndex - 1;

            // The label comes from the data's CrossType, not from m_rankServiceType.
            var crossText = m_arenaData.CrossType == 0 ? FGUIUtils.FormatStringByLangID(10026) : FGUIUtils.FormatStringByLangID(10027);

            // Type 1 and 2 each have their own title, and any other Type uses the third.
            if (m_arenaData.Type == 1)
                window.m_infoView.m_rankTitleText.text = FGUIUtils.FormatStringByLangID(73072, crossText);
            else if (m_arenaData.Type == 2)
                window.m_infoView.m_rankTitleText.text = FGUIUtils.FormatStringByLangID(73073, crossText);
            else
                window.m_infoView.m_rankTitleText.text = FGUIUtils.FormatStringByLangID(73074, crossText);

            // Only Type 1 selects controller index 0.
            window.m_infoView.m_rankTypeCtrl.selectedIndex = m_arenaData.Type == 1 ? 0 : 1;
            window.m_infoView.m_rankText.text = vo != null ? FGUIUtils.GetStringByLangID(vo.Ranking) : "";
        }
        else
        {
            window.m_infoView.m_challngeNum.text = $"{0}";
            window.m_infoView.m_level.selectedIndex = 0;
            window.m_infoView.m_openTime.m_timeCtrl.selectedIndex = 0;
            window.m_infoView.m_rankSign.m_ranklevel.selectedIndex = 0;

            var crossText = m_rankServiceType == 0 ? FGUIUtils.FormatStringByLangID(10026) : FGUIUtils.FormatStringByLangID(10027);
            window.m_infoView.m_rankTitleText.text = FGUIUtils.FormatStringByLangID(73072, crossText);
            window.m_infoView.m_rankTypeCtrl.selectedIndex = 0;
            // With no data, the tier text comes from config 1, the same tier the controllers above
            // default to.
            var vo = HotSingleton<ConfigRankingMgr>.Ins.getVO(1);
            window.m_infoView.m_rankText.text = FGUIUtils.GetStringByLangID(vo.Ranking);
        }
        // The report depends on m_arenaData, so it is rebuilt after that field changes.
        updateArenaReport();

        var state = HotSingleton<ArenaModel>.Ins.state;
        // Index 0 is shown when the arena is closed or the state is 1 or 3. onGoRank reads this
        // index to choose between starting and cancelling a match.
        if (m_arenaData != null && m_arenaData.RemainTime > 0)
            window.m_infoView.m_starting.selectedIndex = (state == 1 || state == 3) ? 0 : 1;
        else
            window.m_infoView.m_starting.selectedIndex = 0;
    }

    /// <summary>
    /// Applies the same match-button rule as updateArenaInfo, but uses the state sent with the
    /// event.
    /// </summary>
    void updateState(int state)
    {
        if (m_arenaData != null && m_arenaData.RemainTime > 0)
            window.m_infoView.m_starting.selectedIndex = (state == 1 || state == 3) ? 0 : 1;
        else
            window.m_infoView.m_starting.selectedIndex = 0;
    }

    /// <summary>
    /// When the count reaches zero, the home page is requested again so the reply refreshes the
    /// panel through updateArenaInfo. The timer is then stopped and the label switched back.
    /// </summary>
    void TimeDownCallBack(FixedTimer timer)
    {
        serviceTime--;
        if (serviceTime > 0)
        {
            window.m_infoView.m_openTime.title = $"{Utils.TimeFormat(serviceTime, Utils.TimeFormatFlags.All)}";
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.arenaProxy.ReqHomePage(m_rankServiceType, m_pageIndex + 1);
            clearTimer();
            window.m_infoView.m_openTime.m_timeCtrl.selectedIndex = 0;
        }
    }

    private void clearTimer()
    {
        // Setting the field to null after stopping it makes updateArenaInfo create a new timer
        // next time.
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    void onReportChange()
    {
        isLookMe = window.m_infoView.m_toggle.selected;
        updateArenaReport();
    }

    /// <summary>
    /// Appends one formatted line per battle message, with Win and Lose as the format arguments.
    /// Without arena data, the text is set from the just-cleared buffer, which leaves it empty.
    /// </summary>
    void updateArenaReport()
    {
        content.Clear();
        if (m_arenaData != null)
        {
            if (isLookMe)
            {
                for (int i = 0; i < m_arenaData.MyBattleMsg.Count; i++)
                {
                    content.AppendFormat(FGUIUtils.FormatStringByLangID(73075), m_arenaData.MyBattleMsg[i].Win, m_arenaData.MyBattleMsg[i].Lose);
                }
            }
            else
            {
                for(int i = 0; i < m_arenaData.BattleMsg.Count; i++)
                {
                    content.AppendFormat(FGUIUtils.FormatStringByLangID(73075), m_arenaData.BattleMsg[i].Win, m_arenaData.BattleMsg[i].Lose);
                }
            }

            window.m_infoView.m_report.m_report.text = content.ToString();
        }
        else
        {
            window.m_infoView.m_report.m_report.text = content.ToString();
        }
    }

    /// <summary>
    /// Events are ignored while the window is closed. Only ranking type 5 or types 10 to 15 trigger
    /// a refresh, and the default 0 does nothing.
    /// </summary>
    void updateRankInfo(int rankType = 0)
    {
        if (!isOpen) return;
        if(rankType == 5 || (rankType >= 10 && rankType <=15))
        {
            updateRankInfo();
            updateRedPoint();
        }
    }

    void onRenderRankList(int index, GObject cell)
    {
        var item = cell as UI_RankItem;

        // Reads m_rankData directly by index, so the list count must match that list.
        setRankItemData(item, m_rankData[index]);
    }

    /// <summary>
    /// The badge controller uses 4 for the player's own row. Ranks 1 to 3 map to 0 to 2, and higher
    /// ranks share 3; for example, rank 2 gives 1 and rank 7 gives 3. Value1 to Value4 fill points,
    /// wins, the victory total and the tier config id.
    /// </summary>
    void setRankItemData(UI_RankItem item, RankPlayerInfo data,bool isSelf = false)
    {
        if (isSelf)
        {
            item.m_ranking.selectedIndex = 4;
        }
        else
        {
            if (data.Rank < 4)
                item.m_ranking.selectedIndex = data.Rank - 1;
            else
                item.m_ranking.selectedIndex = 3;
        }
        item.m_name.text = data.Name;
        item.m_severName.text = data.ServerName;

        item.m_integral.text = $"{data.Value1}";
        // A rank of zero or less shows the text for lang id 520115 instead of a number.
        item.m_myRank.text = data.Rank > 0 ? $"{data.Rank}" : FGUIUtils.FormatStringByLangID(520115);
        item.m_ohterRank.text = $"{data.Rank}";
        int winCount = data.Value2;
        int alliance = data.Value3;

        item.m_victories.SetVar("victory", winCount.ToString()).SetVar("totalVictory", alliance.ToString()).FlushVars();
        
        var vo = HotSingleton<ConfigRankingMgr>.Ins.getVO(data.Value4);
        var level = vo != null ? vo.TypeIndex : 1;
        item.m_rankSign.m_ranklevel.selectedIndex = level - 1;

    }

    void onRankPlayerClick(EventContext obj)
    {
        var info = (obj.sender as GObject).data as RankPlayerInfo;
        if(info != null)
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(info.RoleId.ToString(), 0);
        }
    }
    // 点击奖励按钮
    void onClickRewardBtn(GButton btn)
    {
        // The index comes from initView. Button 0 opens win rewards chosen by tab (37, 38, 39 for
        // tabs 0, 1 and above), button 1 uses 40, button 2 opens rank rewards, and any other index
        // opens level rewards.
        int index = (int)btn.data;
        if(index == 0)
        {
            int itemReward = 39;

            if (m_pageIndex == 0)
            {
                itemReward = 37;
            }
            else if(m_pageIndex == 1)
            {
                itemReward = 38;
            }
            else
            {
                itemReward = 39;
            }

            WindowManager.Instance.Open<ArenaRankWinRewardWindow>(itemReward);
        }
        else if(index == 1)
        {
            WindowManager.Instance.Open<ArenaRankWinRewardWindow>(40);
        }
        else if(index == 2)
        {
            WindowManager.Instance.Open<ArenaRankRewardWindow>();
        }
        else
        {
            WindowManager.Instance.Open<ArenaRankLevelRewardWindow>();
        }
    }

    void openRankLevelView()
    {
        // The details window receives the current ranking type as an int.
        WindowManager.Instance.Open<ArenaRankDetailsWindow>((int)m_rankingType);
    }
    void onOpenBagBtn()
    {
        WindowManager.Instance.Open<BagWindow>();
    }

    void onOpenPetBtn()
    {
        // If the pet function check fails, nothing happens.
        if (HotSingleton<GameCondition.FunctionManager>.Ins.CheckFunction(GameCondition.FunctionType.Pet))
        {
            WindowManager.Instance.Open<PetNewWindow>();
        }
    }

    void onOpenTeamBtn()
    {
        if (HotSingleton<TeamModel>.Ins.GetInTeamState())
        {
            WindowManager.Instance.Open<TeamMemberListWindow>();
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71207);
        }
    }

    void onGoRank()
    {
        // In order: outside open time, show a tip; in battle, show a tip and stop. Otherwise,
        // controller index 0 sends a match request and closes the window, and any other index
        // cancels the pending match.
        if (HotSingleton<ArenaModel>.Ins.IsOpenTime(m_rankServiceType))
        {
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520520);
                return;
            }

            if (window.m_infoView.m_starting.selectedIndex == 0)
            {
                // 进入排位战场
                HotSingleton<ProxyMgr>.Ins.arenaProxy.ReqMatch();
                onClickCloseBtn();
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.arenaProxy.ReqArenaCancelMatch();
            }
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73017);
        }
    }

    // 届武场规则
    void onOpenTips()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(27, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<ArenaRankingWindow>();
    }

    public override void Close()
    {
        base.Close();
        // Stopping the timer here keeps it from writing to the labels after the window closes.
        clearTimer();
    }
}
