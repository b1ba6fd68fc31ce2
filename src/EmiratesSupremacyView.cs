/*
 * Shows the chief ranking, match button and battle countdowns inside a panel of the main city
 * window. Server pushes arrive through the dispatcher: rank data fills the virtual list and the
 * own-rank row, cooldown data starts the "not started" countdown, and match data shows or hides
 * the match button. One repeating timer, m_timer, drives all three countdown fields. When the
 * not-started countdown runs out, the view requests a match and stops that timer. A map change
 * shows a power tip and then closes the view. Show hides the task panel and Close restores it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using static ILGame.Utils;
using Zero;
using BrinoVex;
using UI_MainCity;
using ProtoVO;

public class EmiratesSupremacyView:UIViewBase
{
    private UI_MainCity.UI_EmiratesSupremacyView emiratesSupremacyViewUI ;
    /// <summary>
    /// Latest rank push. RankRender and RefreshMyInfo read it, so it must be set before the list
    /// count changes.
    /// </summary>
    private AckChiefRank cmdInfo;
    //倒计时
    private Zero.FixedTimer m_timer;

    private MainCityNewWindow mainCityNewWindow;
    private UI_MainCity.UI_MainCityNewWindow mainCityNewWindowUI;
    //倒计时相关
    private DateItem _dateItem;//没开始倒计时
    /// <summary>
    /// Stored from each match push. Only its Status is used, and only at the moment the push
    /// arrives.
    /// </summary>
    private AckChiefMatch matchCmdInfo;
    /// <summary>
    /// Cooling seconds left. Starts at -1 until a value arrives, and each tick clamps it at 0.
    /// </summary>
    private int mySecond=-1;
    /// <summary>
    /// Seconds before the activity starts. It is mirrored into ChiefModel.noStartSec on every tick.
    /// </summary>
    private int noStartSecond=-1;
    /// <summary>
    /// Preparation seconds left, clamped at 0 by the tick the same way as mySecond.
    /// </summary>
    private int preSecond=-1;
    /// <summary>
    /// Set by Show only when its first argument is an int; otherwise it stays -1.
    /// </summary>
    private int senceId=-1;//入口场景id

    /// <summary>
    /// This view has no component of its own: it drives the m_emiratesSupremacyView child of the
    /// main city window, so it wires the list and button at construction time.
    /// </summary>
    public EmiratesSupremacyView(UI_MainCityNewWindow ui, MainCityNewWindow window) {
        mainCityNewWindowUI = ui;
        mainCityNewWindow = window;
        emiratesSupremacyViewUI = mainCityNewWindowUI.m_emiratesSupremacyView;
        InitView();
    }

    public override void Init(GComponent ui) {
        base.Init(ui);
    }

    private void InitView()
    {
        InitData();
        InitList();
        InitBtns();
    }

    private void InitData()
    {
        
    }

    private void InitBtns()
    {
        emiratesSupremacyViewUI.m_matchBtn.onClick.Add(MatchPvP);
    }

    private void MatchPvP(EventContext context)
    {
        // Asks the chief proxy to start matching. The button's visibility afterwards follows the
        // Status of the next match push.
        ProxyMgr.Ins.chiefProxy.ReqChiefMatchStart();
    }

    private void InitList()
    {
        emiratesSupremacyViewUI.m_fightRankList.itemRenderer = RankRender;
        emiratesSupremacyViewUI.m_fightRankList.SetVirtual();
    }

    /// <summary>
    /// Called by the virtual list for each visible row. The index points into cmdInfo.Items, so
    /// cmdInfo must already hold the rows counted by numItems.
    /// </summary>
    private void RankRender(int index, GObject item)
    {
        var rankItem = item as UI_MainCity.UI_FightRankItem;
        var info = cmdInfo.Items[index];
        // The first three rows pick controller page Rank-1, for example Rank 2 gives page 1. Every
        // later row shares page 3.
        rankItem.m_rankCtr.selectedIndex = index <= 2 ? info.Rank - 1 : 3;
        rankItem.m_rankNum.text = info.Rank.ToString();
        rankItem.m_playerName.SetVar("name", info.Player.NickName).FlushVars();
        rankItem.m_serverName.SetVar("serverName", info.Player.ServerName).FlushVars();
        rankItem.m_pointNum.text = info.Param1.ToString();
        rankItem.data = info.Player;
        rankItem.onClick.Add(SearchPlayerInfo);
    }

    private void SearchPlayerInfo(EventContext context)
    {
        Log.Zero2("点击搜索");
        
        // Reads the player that RankRender stored in the row's data. The player id is sent as a
        // string together with that player's own server id.
        var player = (PBRankPlayerInfo)(context.sender as GObject).data;
        Log.Zero2(string.Format("排行榜服务器id：{0}", player.ServerId));
        ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(player.PlayerId.ToString(), player.ServerId);
    }

    /// <summary>
    /// The match and map-change handlers are registered here and removed one for one in
    /// RemoveListener, so each push reaches this view only while it is listening.
    /// </summary>
    public override void AddListener()
    {
        //排行榜推送
        BrinoVex.EventDispatcher.AddEventListener<AckChiefRank>(BrinoVex.EventID.ACTIVITY_RANK_UPDATE,RefreshView);
        //冷却完成推送
        BrinoVex.EventDispatcher.AddEventListener<AckChiefBattleCool>(BrinoVex.EventID.ACTIVITY_CHIEFCOOL_UPDATE, RefreshCoolling);
        BrinoVex.EventDispatcher.AddEventListener<AckChiefMatch>(BrinoVex.EventID.ACTIVITY_CHEIFMATCHINFO_UPDATE, RefreshMatch);
        //切换地图事件
        BrinoVex.EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT, CheckMapId);
       
        base.AddListener();
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener<AckChiefRank>(BrinoVex.EventID.ACTIVITY_RANK_UPDATE,RefreshView);
        BrinoVex.EventDispatcher.RemoveEventListener<AckChiefBattleCool>(BrinoVex.EventID.ACTIVITY_CHIEFCOOL_UPDATE, RefreshCoolling);
        BrinoVex.EventDispatcher.RemoveEventListener<AckChiefMatch>(BrinoVex.EventID.ACTIVITY_CHEIFMATCHINFO_UPDATE, RefreshMatch);
         BrinoVex.EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT, CheckMapId);
        base.RemoveListener();
    }

    /// <summary>
    /// The map id is ignored. Any map change first shows the power tip and then closes the view.
    /// </summary>
    private void CheckMapId(int mapId)
    {
        ShowTips();
        CloseView();
    }

    private void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<EmiratesSupremacyView>();
        Close();
    }

    private void RefreshMatch(AckChiefMatch obj)
    {
        this.matchCmdInfo = obj;
        emiratesSupremacyViewUI.m_matchBtn.visible = obj.Status == 0;
        
    }

    /// <summary>
    /// A rank push opens the view if it is closed, then redraws. Storing cmdInfo must come before
    /// RefreshList, because setting numItems calls RankRender straight away.
    /// </summary>
    private void RefreshView(AckChiefRank obj)
    {
        Log.Zero2("排行榜刷新");
        if (!isOpen)
        {
            Show();
        }
        cmdInfo = obj;
        RefreshList();
        RefreshMyInfo();
    }

    /// <summary>
    /// Runs only when ChiefModel.CheckChief() is true. It compares the chief's Fight with the power
    /// values of the chief word table, in the order the table's values come out.
    /// </summary>
    private void ShowTips()
    {
        if (HotSingleton<ChiefModel>.Ins.CheckChief())
        {  List<ConfigChiefWordVO> wordsTab =
               ConfigChiefWordMgr.Ins.GetAllTab().Values.ToList<ConfigChiefWordVO>();
        var ackChief = ChiefModel.Ins.ackChief;
        var resId = 900019;
        ConfigChiefWordVO vo = null;
        // The last entry whose power exceeds Fight picks the next entry. With powers [300, 200,
        // 100] and Fight 150, entry 0 picks entry 1, entry 1 picks entry 2, and entry 2 does not
        // match, so vo ends as the power-100 entry.
        for (var i = 0; i < wordsTab.Count; i++)
        {
            var item = wordsTab[i];
            if (ackChief.Fight < item.power && i < wordsTab.Count - 1)
            {
                vo = wordsTab[i + 1];
            }
        }
        // Below the last entry's power, tip 900020 shows only Fight. Above the first entry's
        // power, tip 900019 uses entry 0's position name. Otherwise tip 900019 uses the vo chosen
        // by the loop.
        if (ackChief.Fight < wordsTab[wordsTab.Count-1].power)
        {
            resId = 900020;
            TipsMgr.Ins.OpenNoticeConfirmWindow(resId, null,null,ackChief.Fight);
        }else if (ackChief.Fight > wordsTab[0].power)
        {
            vo = wordsTab[0];
            TipsMgr.Ins.OpenNoticeConfirmWindow(resId, null,null,ackChief.Fight,FGUIUtils.GetStringByLangID(vo.positionname));
            
        }else
        {
             TipsMgr.Ins.OpenNoticeConfirmWindow(resId, null,null,ackChief.Fight,FGUIUtils.GetStringByLangID(vo.positionname)); 
        }
        }
       
        
    }

    /// <summary>
    /// Resets the minute/second holder for the countdown.
    /// </summary>
    private void RefreshNoStartText(int sec)
    {
        noStartSecond = sec;
        _dateItem = new DateItem(0, 0, 0, 0);
        // Any value of zero or more starts the shared timer if it is not running. A value of 0
        // still waits one tick: the tick takes it to -1, clamps it, and then requests the match. A
        // negative value just hides the countdown group.
        if (noStartSecond >= 0)
        {
            if (m_timer == null)
            {
                m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack); 
            }
        }
        else
        {
           emiratesSupremacyViewUI.m_awakeGroup.visible = false;
        }
    }

    /// <summary>
    /// The bar starts full at sec and tweens to 0 over sec seconds. A sec of 0 hides the group and
    /// starts no timer.
    /// </summary>
    private void RefreshPreTimeText(int sec)
    {
        emiratesSupremacyViewUI.m_preCoolingProgressBar.max = sec;
        emiratesSupremacyViewUI.m_preCoolingProgressBar.value = sec;
        emiratesSupremacyViewUI.m_preTimeText.SetVar("sec", sec.ToString()).FlushVars();
        emiratesSupremacyViewUI.m_preCoolingProgressBar.GetController("textCtr").selectedIndex = 1; 
        preSecond = sec;
        if (preSecond == 0)
        {
            emiratesSupremacyViewUI.m_preTimeGroup.visible = false;//隐藏组件
            return;
        }
        Log.Zero2(string.Format("当前秒数:{0}", sec));
        emiratesSupremacyViewUI.m_preCoolingProgressBar.TweenValue(0, preSecond);
        emiratesSupremacyViewUI.m_preTimeGroup.visible = true;
        if (m_timer == null)
        {
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack); 
        } 
    }
    
    /// <summary>
    /// Unlike the preparation bar, max is the configured BattleCD. With BattleCD 30 and second 10,
    /// the bar starts a third full and tweens to empty over 10 seconds.
    /// </summary>
    private void RefreshProgressBar(int second)
    {
        emiratesSupremacyViewUI.m_coolingProgressBar.max = ConfigMiscellaneousVO.BattleCD;
        emiratesSupremacyViewUI.m_coolingProgressBar.value = second;
        emiratesSupremacyViewUI.m_timeText.SetVar("sec", second.ToString()).FlushVars();
        emiratesSupremacyViewUI.m_coolingProgressBar.GetController("textCtr").selectedIndex = 1; 
        mySecond = second;
        if (mySecond == 0)
        {
            emiratesSupremacyViewUI.m_timeGroup.visible = false;//隐藏组件
            return;
        }
        Log.Zero2(string.Format("当前秒数:{0}", mySecond));
        emiratesSupremacyViewUI.m_coolingProgressBar.TweenValue(0, mySecond);
        emiratesSupremacyViewUI.m_timeGroup.visible = true;
        if (m_timer == null)
        {
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack); 
        }
    }

    /// <summary>
    /// Each tick decrements all three counters. Because the not-started region runs first and
    /// returns while it is still positive, the preparation and cooling regions run only on the tick
    /// where it reaches zero.
    /// </summary>
    private void TimeOutCallBack(FixedTimer obj)
    {
        #region 没开始倒计时
            // With 90 seconds left, the tick leaves 89. The label then shows the minutes and the
            // seconds, padded to two digits by the "00" format (5 becomes "05").
            noStartSecond--;
            HotSingleton<ChiefModel>.Ins.noStartSec = noStartSecond;
            //没开始倒计时
            if (noStartSecond <= 0)
            {
                noStartSecond = 0;
                emiratesSupremacyViewUI.m_awakeGroup.visible = false;
                //触发匹配
                ProxyMgr.Ins.chiefProxy.ReqChiefMatch();
                // Stops the shared timer, so no further ticks update the preparation or cooling
                // counters unless one of the refresh methods starts it again.
                clearTimer();
            }
            else
            {
                emiratesSupremacyViewUI.m_awakeGroup.visible = true;
                _dateItem = Utils.TimeDayHourMinuteSec(noStartSecond, _dateItem);
                emiratesSupremacyViewUI.m_noStartTips.SetVar("min", _dateItem.min.ToString())
                    .SetVar("sec", _dateItem.secNum.ToString("00")).FlushVars();
                return;
            }
        #endregion

        #region 准备时间
        // Counts down to 0 and hides the preparation group at that point. The label ends at "0"
        // rather than going negative.
        preSecond--;
        emiratesSupremacyViewUI.m_preTimeGroup.visible = preSecond > 0;
        if (preSecond <= 0)
        {
            preSecond = 0;
            emiratesSupremacyViewUI.m_preTimeText.SetVar("sec", "0").FlushVars();
         
        }
        emiratesSupremacyViewUI.m_preTimeText.SetVar("sec", preSecond.ToString()).FlushVars();
       
        #endregion
        
        #region 开始回城倒计时
        mySecond--;
        emiratesSupremacyViewUI.m_timeGroup.visible = mySecond > 0;
        if (mySecond <= 0)
        {
            mySecond = 0;
            emiratesSupremacyViewUI.m_timeText.SetVar("sec", "0").FlushVars();
        }
        emiratesSupremacyViewUI.m_timeText.SetVar("sec", mySecond.ToString()).FlushVars();
       #endregion

        // Whenever both counters are still positive, the preparation group is shown and the
        // cooling group hidden, whichever counter is larger.
        if (preSecond > 0 && mySecond > 0)
        {
            if (preSecond > mySecond)
            {
                emiratesSupremacyViewUI.m_preTimeGroup.visible = true;
                emiratesSupremacyViewUI.m_timeGroup.visible = false;
                return;
            }
            emiratesSupremacyViewUI.m_preTimeGroup.visible = true;
            emiratesSupremacyViewUI.m_timeGroup.visible = false;
        }
        
    }

    /// <summary>
    /// The cooldown push's CountDown is fed only into the not-started countdown.
    /// </summary>
    private void RefreshCoolling(AckChiefBattleCool obj)
    {
        Log.Zero2("冷却刷新");
        Log.Zero2(string.Format("活动准备倒计时:{0}", obj.CountDown));
        RefreshNoStartText(obj.CountDown);
    }

    private void RefreshMyInfo()
    {
        var item = emiratesSupremacyViewUI.m_myRankInfo;
        var info = cmdInfo.MyRank;
        // Ranks 1 to 3 pick page Rank-1, and any higher rank picks page 3. The server name comes
        // from the local player data, not from the rank entry.
        item.m_rankCtr.selectedIndex = info.Rank <= 3 ? info.Rank - 1 : 3;
        item.m_rankNum.text = info.Rank.ToString();
        item.m_playerName.SetVar("name", info.Player.NickName).FlushVars();
        item.m_serverName.SetVar("serverName", PlayerModel.Ins.PlayerData.ServerName).FlushVars();
        item.m_pointNum.text = info.Param1.ToString();
    }

    private void RefreshList()
    {
        // Page 0 of m_rankState is used for an empty ranking and page 1 otherwise. Setting
        // numItems then re-renders the virtual list.
        emiratesSupremacyViewUI.m_rankState.selectedIndex = cmdInfo.Items.Count <= 0 ? 0 : 1;
        emiratesSupremacyViewUI.m_fightRankList.numItems = cmdInfo.Items.Count;
    }

    public override void Show(params object[] data)
    {
        if (data != null && data.Length > 0)
        {
            if (data[0] != null)
            {
                if (data[0] is int)
                {
                    // Only an int in the first argument is accepted. Other values leave senceId as
                    // it was.
                    senceId = Convert.ToInt32(data[0]);
                }
            }
        }
        Log.Zero2("打开酋长排名界面");
        // While SettingModel reports a battle, the panel stays hidden even though the view counts
        // as shown.
        if (SettingModel.Ins.returnIsBattle())
        {
            mainCityNewWindowUI.m_emiratesSupremacyView.visible = false;
        }
        else
        {
            mainCityNewWindowUI.m_emiratesSupremacyView.visible = true;
        }
       
        mainCityNewWindowUI.m_cnt_task.visible = false;
        base.Show(data);
    }

    /// <summary>
    /// Hides the panel, brings the task panel back and stops the shared timer, so no tick runs
    /// after closing.
    /// </summary>
    public override void Close()
    {
        mainCityNewWindowUI.m_emiratesSupremacyView.visible = false;
        mainCityNewWindowUI.m_cnt_task.visible = true;
        clearTimer();
    }


    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
}
