/*
 * Runs the main quarterly event window: a tab bar, the player's battle record, the integral
 * ranking, past champions, the reward table and a schedule overview. Clicking a tab, or calling
 * tagListButtonClick directly, sends a server request for that tab. Replies come back as
 * dispatched events, whose handlers copy the data into fields and set numItems on FairyGUI virtual
 * lists. The lists' itemRenderers then read those fields by index, so each handler must store its
 * data before setting numItems. The player report decides the current stage from FightType: it
 * reveals the hidden tabs, swaps the rule text and the schedule page, and can switch the ranking
 * to cross-server. A separate QuarterlyGameScheduleView gets Init, listener and Close calls
 * forwarded from this window.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;
using ProtoVO;
using ILGame;
using Zero;
using BrinoVex;
using FairyGUI;
using EventDispatcher = BrinoVex.EventDispatcher;

public class QuarterlyGameEventsWindow : UIBaseViewMode
{
    private UI_QuarterlyGameEvents.UI_QuarterlyGameEventsWindow window;
    /// <summary>
    /// Helper object built in Init; its AddListener, RemoveListener and Close follow this window's
    /// own calls.
    /// </summary>
    private QuarterlyGameScheduleView scheduleView;
    private UI_QuarterlyGameEvents.UI_QuarterlyGameAwardView awardView;
    private UI_QuarterlyGameEvents.UI_QuarterlyGameMyRecordView myRecordView;
    /// <summary>
    /// Battle record rows, refilled only when a report carries InfosFlag_.
    /// </summary>
    private List<PBQuarterReport> quarterReportList;
    private UI_QuarterlyGameEvents.UI_QuarterlyGameHistoryChampionView championView;
    private UI_QuarterlyGameEvents.UI_SchedulePandectView schedulePandectView;
    /// <summary>
    /// Latest champion reply; champoinItemListRenderer reads its Infos directly.
    /// </summary>
    private AckQuarterChampion champoinData;
    /// <summary>
    /// After the first ranking update this refers to the list returned by RankingModel, not to the
    /// list created in Init.
    /// </summary>
    private List<RankPlayerInfo> rankPlayerInfo;
    /// <summary>
    /// Reward table loaded once from config in Init; gameAwardListRender indexes it up to 8 rows.
    /// </summary>
    private List<ConfigQuarterRewardVO> rewardList;
    /// <summary>
    /// When true, the ranking tab requests the cross-server ranking instead of the local one; Show
    /// clears it and a FightType 3 report sets it.
    /// </summary>
    private bool isShowCross = false;
    private List<PBQuarterSchedule> scheduleList;
    /// <summary>
    /// Caches one UIModel per champion row, keyed by row index plus one, so re-rendering a row
    /// swaps its animation instead of creating another model.
    /// </summary>
    private Dictionary<int, UIModel> modelDic = new Dictionary<int, UIModel>();

    public override string name
    {
        get { return "QuarterlyGameEventsWindow"; }
    }
    public override string Package
    {
        get
        {
            return "UI_QuarterlyGameEvents";
        }
    }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    public override void Init()
    {
        window = getUiWindow<UI_QuarterlyGameEvents.UI_QuarterlyGameEventsWindow>();
        quarterReportList = new List<PBQuarterReport>();
        rankPlayerInfo = new List<RankPlayerInfo>();
        scheduleList = new List<PBQuarterSchedule>();
        window.m_closeBtn.onClick.Add(OnClickClose);
        window.m_enterGameButton.onClick.Add(enterGameButtonClick);
        window.m_tagList.onClickItem.Add(tagListButtonClick);
        rewardList = HotSingleton<ConfigQuarterRewardMgr>.Ins.getRewardVOList();
        scheduleView = new QuarterlyGameScheduleView();
        scheduleView.Init(window, this);
        myRecordView = window.m_QuarterlyGameMyRecordView;
        myRecordView.m_warCommuniqueList.itemRenderer = warCommuniqueListRenderer;
        championView = window.m_QuarterlyGameHistoryChampionView;
        championView.m_champoinItemList.itemRenderer = champoinItemListRenderer;
        window.m_integralRankList.itemRenderer = integralRankListRenderer;
        // Tabs 1 and 2 start hidden; updateMyRecordView shows them for later stages, and nothing
        // in this class hides them again.
        window.m_tagList.GetChildAt(1).visible = false;
        window.m_tagList.GetChildAt(2).visible = false;
        awardView = window.m_QuarterlyGameAwardView;
        awardView.m_gameAwardList.itemRenderer = gameAwardListRender;
        schedulePandectView = window.m_SchedulePandectView;
        schedulePandectView.m_schedulePandectList.itemRenderer = schedulePandectListRenderer;
    }

    private void initRedDots()
    {
    }

    /// <summary>
    /// Types 1 to 3 each pick their own pair of language IDs; any other value, such as the 4 passed
    /// for FightType 6, falls to the last pair.
    /// </summary>
    private void setQuarterlyGameEventsRule(int type = 1)
    {
        if(type == 1)
        {
            window.m_ruleName.text = FGUIUtils.FormatStringByLangID(730025);
            window.m_competitionRuleText.title = FGUIUtils.FormatStringByLangID(730021);
        }
        else if(type == 2)
        {
            window.m_ruleName.text = FGUIUtils.FormatStringByLangID(730026);
            window.m_competitionRuleText.title = FGUIUtils.FormatStringByLangID(730022);
        }
        else if(type == 3)
        {
            window.m_ruleName.text = FGUIUtils.FormatStringByLangID(730027);
            window.m_competitionRuleText.title = FGUIUtils.FormatStringByLangID(730023);
        }
        else
        {
            window.m_ruleName.text = FGUIUtils.FormatStringByLangID(730028);
            window.m_competitionRuleText.title = FGUIUtils.FormatStringByLangID(730024);
        }

    }

    /// <summary>
    /// Acts on the currently selected tab, not on the clicked item, so Show and updateMyRecordView
    /// can call it to refresh the open tab. Tabs 0 and 4 send no request.
    /// </summary>
    private void tagListButtonClick()
    {
        switch (window.m_tagCon.selectedIndex)
        {
            case 0:
                break;
            case 1:
                if (isShowCross)
                {
                    HotSingleton<ProxyMgr>.Ins.rankingProxy.ReqRank(RankingType.EventsRankIntegralRanking_Cross, false);
                    return;
                }
                HotSingleton<ProxyMgr>.Ins.rankingProxy.ReqRank(RankingType.EventsRankIntegralRanking, false);
                break;
            case 2:
                HotSingleton<ProxyMgr>.Ins.quarterlyProxy.ReqQuarterTopEight();
                break;
            case 3:
                HotSingleton<ProxyMgr>.Ins.quarterlyProxy.ReqQuarterChampion();
                break;
            case 4:
                break;
            case 5:
                HotSingleton<ProxyMgr>.Ins.quarterlyProxy.ReqQuarterSchedule();
                break;
        }
    }

    private void warCommuniqueListRenderer(int index, GObject obj)
    {
        UI_QuarterlyGameEvents.UI_warCommuniqueItem item = obj as UI_QuarterlyGameEvents.UI_warCommuniqueItem;
        // Rows past the stored list are left as they are.
        if (index < quarterReportList.Count)
        {
            PBQuarterReport data = quarterReportList[index];
            // Time is divided by 1000 before conversion, so 5000 becomes 5.
            item.m_timeText.text = Utils.ConvertIntToDateTime(data.Time / 1000).ToString();
            item.m_battleMes.SetVar("name", data.Enemy).FlushVars();
            // Here a win selects page 1, which is the reverse of the result popup's m_isWin.
            item.m_isWin.selectedIndex = data.IsWin ? 1 : 0;
            item.m_result.SetVar("num", data.Point.ToString()).FlushVars();
        }
    }

    private void champoinItemListRenderer(int index, GObject obj)
    {
        UI_QuarterlyGameEvents.UI_champoinItem item = obj as UI_QuarterlyGameEvents.UI_champoinItem;
        if (champoinData != null && index < champoinData.Infos.Count)
        {
            PBQuarterChampion data = champoinData.Infos[index];
            item.m_rank.SetVar("num", data.Session.ToString()).FlushVars();
            item.m_roleName.text = data.Player.RoleName;
            item.m_level.text = FGUIUtils.GetColorLevelStr(data.Player.Level, data.Player.Transmigration);
            // A row index of 0 uses key 1; an existing model only gets a new animation, otherwise
            // AddAnimator creates one inside m_petModel.
            if (modelDic.ContainsKey(index + 1))
            {
                modelDic[index + 1].SetAnimation((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(data.Player));
            }
            else 
            { 
                modelDic[index + 1]=AddAnimator((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(data.Player), item.m_petModel);
            }
            item.m_showTime.text = Utils.ConvertIntToDateTime(data.Time / 1000).ToString();
        }
    }

    private void integralRankListRenderer(int index, GObject obj)
    {
        UI_QuarterlyGameEvents.UI_integralRankingItem item = obj as UI_QuarterlyGameEvents.UI_integralRankingItem;
        if (index < rankPlayerInfo.Count)
        {
            RankPlayerInfo playerInfo = rankPlayerInfo[index];
            // Ranks 1 to 3 map to controller pages 0 to 2 with no number text. A higher rank uses
            // page 3 with its number, so rank 7 shows page 3 with "7" and rank 2 shows page 1.
            if(playerInfo.Rank > 3)
            {
                item.m_rankingCon.selectedIndex = 3;
                item.m_rankText.text = playerInfo.Rank.ToString();
            }
            else
            {
                item.m_rankingCon.selectedIndex = playerInfo.Rank - 1;
            }
            item.m_name.text = playerInfo.Name;
            item.m_integralText.text = playerInfo.Value1.ToString();
            // The row keeps its player so the click handler can read it back from the sender.
            item.data = playerInfo;
            item.onClick.Add(integralRankListRenderItemClick);
        }
    }

    private void integralRankListRenderItemClick(EventContext obj)
    {
        // Reads the RankPlayerInfo stored on the row by integralRankListRenderer; rows without one
        // do nothing.
        RankPlayerInfo info = (obj.sender as GObject).data as RankPlayerInfo;
        if (info != null)
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(info.RoleId.ToString());
        }
    }

    /// <summary>
    /// A following team member gets tip 520354 and is blocked. A player already on the battle map
    /// gets tip 751831 and the window closes. Otherwise the enter request is sent.
    /// </summary>
    private void enterGameButtonClick()
    {
        if(HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
            return;
        }
        if (HotSingleton<ThingMgr>.Ins.isQuarterlyGameBattleMap())
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(751831);
            OnClickClose();
            return;
        }
        HotSingleton<ProxyMgr>.Ins.quarterlyProxy.ReqQuarterEnter();
    }
    public void UpdateView()
    {
        // The count can exceed 8, but gameAwardListRender fills only the first eight rows.
        awardView.m_gameAwardList.numItems = rewardList.Count;
    }
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckQuarterPlayerReport>(EventID.Quarterly_MyRecord_Update, updateMyRecordView);
        EventDispatcher.AddEventListener<AckQuarterChampion>(EventID.Quarterly_Champoin_Update, updateChampoinView);
        EventDispatcher.AddEventListener<AckQuarterSchedule>(EventID.Quarterly_SchedulePandect_Update, updateSchedulePandectView);
        EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, updateRankView);
        scheduleView.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        scheduleView.RemoveListener();
        EventDispatcher.RemoveEventListener<AckQuarterPlayerReport>(EventID.Quarterly_MyRecord_Update, updateMyRecordView);
        EventDispatcher.RemoveEventListener<AckQuarterChampion>(EventID.Quarterly_Champoin_Update, updateChampoinView);
        EventDispatcher.RemoveEventListener<AckQuarterSchedule>(EventID.Quarterly_SchedulePandect_Update, updateSchedulePandectView);
        EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, updateRankView);
    }

    /// <summary>
    /// isShowCross is cleared before tagListButtonClick, so an open ranking tab first asks for the
    /// local ranking; a later FightType 3 report can switch it to cross-server.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        isShowCross = false;
        setQuarterlyGameEventsRule(1);
        HotSingleton<ProxyMgr>.Ins.quarterlyProxy.ReqQuarterPlayerReport();
        tagListButtonClick();
        UpdateView();
    }

    private void updateMyRecordView(AckQuarterPlayerReport data)
    {
        if(data != null)
        {
            // Status 0 disables the enter button; any other status enables it.
            window.m_enterGameButton.enabled = data.Status == 0 ? false : true;
            window.m_MyScorecard.m_myInte.SetVar("num", data.Point.ToString()).FlushVars();
            // Without InfosFlag_ the previous rows stay, while the points and stage are still
            // refreshed.
            if (data.InfosFlag_)
            {
                quarterReportList.Clear();
                for (int i = 0; i < data.Infos.Count; i++)
                {
                    quarterReportList.Add(data.Infos[i]);
                }
                myRecordView.m_warCommuniqueList.numItems = quarterReportList.Count;
            }
            // FightType 1 uses rule 1 and schedule page 0. Type 2 uses rule 2 and page 1. Type 3
            // uses rule 3 and page 1 and enables cross ranking. Types 4 and 5 use rule 3 and page
            // 2. Type 6 uses rule 4 and page 3. Any other type changes only the button, points and
            // record.
            if (data.FightType == 1)
            {
                setQuarterlyGameEventsRule(1);
                window.m_isSchedule.selectedIndex = 0;
            }
            else if(data.FightType == 2)
            {
                if(data.FightStatus == 0)
                {
                    window.m_tagList.GetChildAt(1).visible = true;
                }
                setQuarterlyGameEventsRule(2);
                window.m_isSchedule.selectedIndex = 1;
            }
            else if (data.FightType == 3)
            {
                if (data.FightStatus == 0)
                {
                    window.m_tagList.GetChildAt(1).visible = true;
                    // The re-request runs only when cross mode turns on while the ranking tab is
                    // already open, so that tab switches from local to cross data once instead of
                    // on every report.
                    bool wasCross = isShowCross;
                    isShowCross = true;
                    if (!wasCross && window.m_tagCon.selectedIndex == 1)
                    {
                        tagListButtonClick();
                    }
                }

                setQuarterlyGameEventsRule(3);
                window.m_isSchedule.selectedIndex = 1;
            }
            else if (data.FightType == 4 || data.FightType == 5 || data.FightType == 6)
            {
                window.m_tagList.GetChildAt(2).visible = true;
                if (data.FightType == 4 || data.FightType == 5)
                {
                    window.m_isSchedule.selectedIndex = 2;
                }
                if (data.FightType == 6)
                {
                    window.m_isSchedule.selectedIndex = 3;
                    setQuarterlyGameEventsRule(4);
                }
                else
                {
                    setQuarterlyGameEventsRule(3);
                }
        
            }
        }
    }

    private void updateChampoinView(AckQuarterChampion data)
    {
        // Replies without InfosFlag_ keep the previous champion data.
        if(data != null && data.InfosFlag_)
        {
            champoinData = data;
            championView.m_champoinItemList.numItems = champoinData.Infos.Count;
        }
    }

    private void updateRankView(int type)
    {
        // Only the two integral ranking types are handled; other RANK_UPDATE types are ignored.
        if(type == (int)RankingType.EventsRankIntegralRanking || type == (int)RankingType.EventsRankIntegralRanking_Cross)
        {
            rankPlayerInfo = HotSingleton<RankingModel>.Ins.GetRankingInfo((RankingType)type);
            window.m_integralRankList.numItems = rankPlayerInfo.Count;
            RankPlayerInfo ranking = HotSingleton<RankingModel>.Ins.GetMyRankingInfo((RankingType)type);
            if (ranking != null)
            {
                // The player's own row always uses controller page 4. A rank of 0 or below shows
                // language text 520115 instead of a number.
                window.m_integralMyRank.m_rankingCon.selectedIndex = 4;
                window.m_integralMyRank.m_rankText.text = ranking.Rank > 0 ? ranking.Rank.ToString() : FGUIUtils.FormatStringByLangID(520115);
                window.m_integralMyRank.m_name.text = ranking.Name;
                window.m_integralMyRank.m_integralText.text = ranking.Value1.ToString();
            }
        }
    }

    private void gameAwardListRender(int index, GObject obj)
    {
        UI_QuarterlyGameEvents.UI_awardView item = obj as UI_QuarterlyGameEvents.UI_awardView;
        // Only indexes 0 to 7 are filled, and each index is also the page of m_isRanking.
        if (index < 8)
        {
            item.m_isRanking.selectedIndex = index;
            ConfigQuarterRewardVO vo = rewardList[index];
            // Each reward entry is read as three values at positions 0, 1 and 2 and passed to
            // Creation. The lambda captures this row's vo, so each nested list renders its own
            // rewards.
            item.m_awardList.itemRenderer = (index2, item2) => { setItemData(item2, new CommonConfigItemData().Creation(vo.reward[index2][0], 0,  vo.reward[index2][1],0,  vo.reward[index2][2], true), null); };
            item.m_awardList.numItems = vo.reward.Count;
        }
    }

    private void schedulePandectListRenderer(int index, GObject obj)
    {
        UI_QuarterlyGameEvents.UI_schedulePandectButton item = obj as UI_QuarterlyGameEvents.UI_schedulePandectButton;
        if (index < scheduleList.Count)
        {
            PBQuarterSchedule schedule = scheduleList[index];
            if (schedule != null)
            {
                // The schedule Name is used as a language ID, Date and Time go on two lines, and
                // Status selects the state page.
                item.m_stageText.text = FGUIUtils.FormatStringByLangID(schedule.Name);
                item.m_timeText.text = string.Format("{0}\n{1}", schedule.Date, schedule.Time);
                item.m_isState.selectedIndex = schedule.Status;
            }
        }
    }

    /// <summary>
    /// The session number is set before the rows are refilled. Data without entries leaves an empty
    /// list.
    /// </summary>
    private void updateSchedulePandectView(AckQuarterSchedule data)
    {
        if(data != null)
        {
            schedulePandectView.m_whichOfThe.SetVar("num", data.Session.ToString()).FlushVars();
            scheduleList.Clear();
            for (int i = 0; i < data.Infos.Count; i++)
            {
                scheduleList.Add(data.Infos[i]);
            }
            schedulePandectView.m_schedulePandectList.numItems = scheduleList.Count;
        }
    }

    private void closeButtonClick()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// The schedule helper is closed after the base close.
    /// </summary>
    public override void Close()
    {
        base.Close();
        scheduleView.Close();
    }
}
