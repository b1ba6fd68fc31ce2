/*
 * Drives a draggable match panel that shows a countdown, the current opponent's head, name and
 * server, and a points view with a sorted team list. Server snapshots arrive through dispatcher
 * events registered in AddListener. Match info goes to UpdateView, which sets the status
 * controllers, the countdown value and the opponent display. Point info goes to
 * UpdateViewIntegral, which refills the team list. Show starts a one-second timer that counts
 * timeNum down, UpdateView may start a second timer that cycles through several opponents, and
 * Close stops and drops both timers so the next Show creates a fresh one.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_BrawlPK;
using UnityEngine;
using BrinoVex;

public class BrawIPKGameMatchWindow : UIBaseViewMode
{
    private UI_BrawlPKMatchWindow window;
    private UI_BrawlPKMatchView matchView;
    /// <summary>
    /// timeNum is the remaining countdown in seconds; UpdateView loads it from a snapshot and
    /// TimeDownCallBack lowers it by one on each tick of timer.
    /// </summary>
    private Zero.FixedTimer timer;
    private int timeNum = 0;
    /// <summary>
    /// timeNum2 is a 1-based position in playerInfo that timer2 advances, so every read uses
    /// timeNum2 - 1.
    /// </summary>
    private Zero.FixedTimer timer2;
    private int timeNum2 = 0;
    /// <summary>
    /// Copy of the opponents used for cycling; it is only refilled when a status-1 snapshot has
    /// more than one opponent.
    /// </summary>
    private List<PBSimplePlayerInfo> playerInfo;
    /// <summary>
    /// Two head widgets for the same opponent, one in the main view and one in the tips button;
    /// they are created together on first use and afterwards updated in place.
    /// </summary>
    private HeadButton headBtn;
    private HeadButton headBtn1;
    private AckBrawlPKMatchInfo ackBrawlPkMatchInfo;
    private AckBrawlPKPointInfo ackBrawlPKPointInfo;
    private List<PBBrawlPKTeamInfo> teamInfoList;
    /// <summary>
    /// Set by Show when it is given a snapshot and cleared by the first status-0 snapshot that
    /// plays the matching animation, so that animation runs at most once per Show.
    /// </summary>
    private bool isOpenWindow;
    public override string name
    {
        get { return "BrawlPKMatchWindow"; }
    }
    
    public override string Package
    {
        get { return "UI_BrawlPK"; }
    }
    
    public override EUILayer UILayer
    {
        get { return EUILayer.Buttom; }
    }
    
    public override List<string> DependPackageList
    {
        get
        {
            List<string> packagenames = new List<string>();
            packagenames.Add("UI_Public");
            return packagenames;
        }
    }
    
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }
    
    public override void Init()
    {
        window = this.getUiWindow<UI_BrawlPKMatchWindow>();
        matchView = window.m_dragFrame;
        matchView.draggable = true;
        // Limits dragging to a rectangle of the window's size as measured when Init runs.
        matchView.dragBounds = new Rect(0,0,window.width,window.height);
        matchView.onDragStart.Add(dragStartClcik);
        playerInfo = new List<PBSimplePlayerInfo>();
        matchView.m_tipsButton.onClick.Add(tipsButtonClick);
        matchView.m_pkMessageViewClose.onClick.Add(pkMessageViewCloseClick);
        matchView.m_playetViewClose.onClick.Add(playetViewCloseClick);
        matchView.m_lookPerson.onClick.Add(lookPersonClick);
        matchView.m_returnButton.onClick.Add(returnButtonClick);
        // The renderer reads teamInfoList, which UpdateViewIntegral fills before it sets numItems.
        matchView.m_playerList.itemRenderer = playerListRenderer;
    }
    
    /// <summary>
    /// Lets a drag go ahead only when the touched object's name matches the drag handle, the tips
    /// button's player touch area or its fight icon; any other named target cancels it with
    /// PreventDefault. Matching is by name, so any object sharing one of those names also starts a
    /// drag, and when there is no touch target the method returns without cancelling.
    /// </summary>
    private void dragStartClcik(EventContext obj)
    {
        string newObject = null;
        if (GRoot.inst.touchTarget != null)
        {
            newObject = GRoot.inst.touchTarget.name;
        }
        if (newObject==null)
        {
            return;
        }
        if (newObject==matchView.m_dragTouch.name||newObject==matchView.m_tipsButton.m_playerTouch.name||newObject==matchView.m_tipsButton.m_fightIcon.name)
        {
            return;
        }
        obj.PreventDefault();
    }

    /// <summary>
    /// Requests point info and switches to the points page at once; the numbers fill in when
    /// UpdateViewIntegral handles the point-info event.
    /// </summary>
    private void tipsButtonClick()
    {
        ProxyMgr.Ins.brawIpkProxy.ReqBrawlPKPointInfo();
        matchView.m_isShow.selectedIndex = (int)ShowType.Integral;
    }

    private void pkMessageViewCloseClick()
    {
        matchView.m_isShow.selectedIndex = (int) ShowType.Normal;
    }

    private void playetViewCloseClick()
    {
        matchView.m_isShow.selectedIndex = (int) ShowType.Normal;
    }

    private void lookPersonClick()
    {
        matchView.m_isShow.selectedIndex = (int)ShowType.Player;
    }

    /// <summary>
    /// Same request and page switch as tipsButtonClick.
    /// </summary>
    private void returnButtonClick()
    {
        ProxyMgr.Ins.brawIpkProxy.ReqBrawlPKPointInfo();
        matchView.m_isShow.selectedIndex = (int)ShowType.Integral;
    }

    /// <summary>
    /// Applies a match-info snapshot. The data is stored before the null check, so a null update
    /// also clears the status that TimeDownCallBack reads, and its ticks then do nothing.
    /// </summary>
    private void UpdateView(AckBrawlPKMatchInfo data)
    {
        ackBrawlPkMatchInfo = data;
        if (data!=null)
        {
            // The raw status number selects the page of both state controllers, so their page
            // order must follow the status values.
            matchView.m_matchState.selectedIndex = data.Status;
            matchView.m_tipsButton.m_stateCon.selectedIndex = data.Status;
            // Status 0 shows state page 1; on the first status-0 snapshot since Show, the matching
            // animation plays and its completion callback switches back to page 0.
            if (data.Status==0)
            {
                window.m_isState.selectedIndex = 1;
                if (isOpenWindow)
                {
                    isOpenWindow = false;
                    window.m_matchingAni.Play(() => { window.m_isState.selectedIndex = 0; });
                }
            }
            else
            {
                window.m_isState.selectedIndex = 0;
            }
            // The countdown is loaded only for statuses 0, 2 and 4 with a positive Second: status
            // 0 formats it with Utils.TimeMinuteSec, the others as whole seconds, so Second 45
            // with status 2 shows "45s". Any other case sets timeNum to 0 and writes zero texts,
            // and later ticks of TimeDownCallBack keep showing zeros.
            if (data.Second > 0 && (data.Status == 0 || data.Status == 4 || data.Status == 2))
            {
                timeNum = data.Second;
                if (timeNum>0)
                {
                    if (data.Status == 0)
                    {
                        window.m_erternalTime.text = Utils.TimeMinuteSec(timeNum);
                        matchView.m_matchTime.text = Utils.TimeMinuteSec(timeNum);
                        matchView.m_tipsButton.m_timeText.text = Utils.TimeMinuteSec(timeNum);
                    }
                    else
                    {
                        matchView.m_matchTime.text = string.Format("{0}s", timeNum);
                        matchView.m_tipsButton.m_timeText.text = string.Format("{0}s", timeNum);
                    }
                }
            }
            else
            {
                timeNum = 0;
                if (ackBrawlPkMatchInfo.Status == 0)
                {
                    window.m_erternalTime.text = "00:00:00";
                    matchView.m_matchTime.text = "00:00:00";
                    matchView.m_tipsButton.m_timeText.text = "00:00:00";
                }
                else
                {
                    window.m_erternalTime.text = "00:00:00";
                    matchView.m_matchTime.text = "0s" ;
                    matchView.m_tipsButton.m_timeText.text = "0s";
                }
            }
            // Statuses 0 and 4 use head page 0, status 1 uses page 1 only when opponents are
            // present, and every other status uses page 1.
            if (data.Status == 0 || data.Status == 4 || data.Status == 1)
            {
                if (data.Status == 1 && data.Opponents.Count > 0)
                {
                    matchView.m_isShowDefaultHeadCon.selectedIndex = 1;
                    matchView.m_tipsButton.m_isShowDefaultHeadCon.selectedIndex = 1;
                }
                else
                {
                    matchView.m_isShowDefaultHeadCon.selectedIndex = 0;
                    matchView.m_tipsButton.m_isShowDefaultHeadCon.selectedIndex = 0;
                }
            }
            else
            {
                matchView.m_isShowDefaultHeadCon.selectedIndex = 1;
                matchView.m_tipsButton.m_isShowDefaultHeadCon.selectedIndex = 1;
            }
            // With status 1 and more than one opponent, timeNum2 starts at 1 so the first opponent
            // shows now, and timer2 then moves to the next one every 0.2 seconds. A status-1
            // snapshot with exactly one opponent changes neither the heads nor timer2.
            if (data.Status==1)
            {
                if (data.Opponents.Count>1)
                {
                    playerInfo.Clear();
                    for (int i = 0; i < data.Opponents.Count; i++)
                    {
                        playerInfo.Add(data.Opponents[i]);
                    }
                    timeNum2 = 0;
                    timeNum2++;
                    if (headBtn!=null&& headBtn1 != null)
                    {
                        headBtn.Update(playerInfo[timeNum2 - 1]);
                        headBtn1.Update(playerInfo[timeNum2 - 1]);
                    }
                    else
                    {
                        headBtn = new HeadButton(matchView.m_playerHead, playerInfo[0]);
                        headBtn1 = new HeadButton(matchView.m_tipsButton.m_playerHead, playerInfo[0]);
                    }
                    matchView.m_playerName.text = FGUIUtils.GetColorNameStr(playerInfo[0].RoleName, playerInfo[0].Transmigration);
                    matchView.m_serverName.text = playerInfo[0].ServerName;
                    matchView.m_tipsButton.m_playerName.text = FGUIUtils.GetColorNameStr(playerInfo[0].RoleName, playerInfo[0].Transmigration);
                    if (timer2 == null)
                    {
                        timer2 = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 0.2f, Time2DownCallBack);
                    }
                    else
                    {
                        timer2.Start(0);
                    }
                }
            }
            // Statuses 2 and 3 end the cycling: timer2 is stopped and dropped, and the first
            // opponent, if any, stays shown.
            if (data.Status==2||data.Status==3)
            {
                if (timer2 != null)
                {
                    timer2.Stop();
                    timer2 = null;
                }
                if (data.Opponents.Count>0)
                {
                    if (headBtn != null && headBtn1 != null)
                    {
                        headBtn.Update(data.Opponents[0]);
                        headBtn1.Update(data.Opponents[0]);
                    }
                    else
                    {
                        headBtn = new HeadButton(matchView.m_playerHead, data.Opponents[0]);
                        headBtn1 = new HeadButton(matchView.m_tipsButton.m_playerHead, data.Opponents[0]);
                    }
                    matchView.m_playerName.text = FGUIUtils.GetColorNameStr(data.Opponents[0].RoleName, data.Opponents[0].Transmigration);
                    matchView.m_serverName.text = data.Opponents[0].ServerName;
                    matchView.m_tipsButton.m_playerName.text = FGUIUtils.GetColorNameStr(data.Opponents[0].RoleName, data.Opponents[0].Transmigration);
                }
            }
        }
    }

    /// <summary>
    /// Shows the player's own point, win and join counts, then rebuilds the team list from a sorted
    /// copy of TeamInfos. Setting numItems last makes the list call playerListRenderer for each row
    /// against the sorted teamInfoList.
    /// </summary>
    private void UpdateViewIntegral(AckBrawlPKPointInfo data)
    {
        ackBrawlPKPointInfo = data;
        if (data!=null)
        {
            matchView.m_integralText.text = data.Point.ToString();
            matchView.m_victoryNum.text = data.WinCount.ToString();
            matchView.m_personNum.text = data.JoinCount.ToString();
            if (teamInfoList==null)
            {
                teamInfoList=new List<PBBrawlPKTeamInfo>();
            }
            teamInfoList.Clear();
            teamInfoList.AddRange(data.TeamInfos);
            // IsWin false sorts before true, then Point from high to low; for example (false, 50),
            // (true, 90), (false, 80) becomes (false, 80), (false, 50), (true, 90).
            teamInfoList.Sort((a, b) =>
            {
                var isWinCompareTo = a.IsWin.CompareTo(b.IsWin);
                if (isWinCompareTo != 0)
                {
                    return isWinCompareTo;
                }
                else
                {
                    return b.Point.CompareTo(a.Point);
                }
            });
            // The PvP page comes from the first sorted team: BattleMode 1 picks page 0, any other
            // mode page 1, and an empty list falls back to page 0.
            if (teamInfoList.Count>0)
            {
                matchView.m_pvpType.selectedIndex = teamInfoList[0].BattleMode == 1 ? 0 : 1;
            }
            else
            {
                matchView.m_pvpType.selectedIndex = 0;
            }
            matchView.m_playerList.numItems = teamInfoList.Count;
        }
    }

    /// <summary>
    /// Ticks once a second while the window is open. It does nothing until a match-info snapshot
    /// has arrived.
    /// </summary>
    private void TimeDownCallBack(Zero.FixedTimer timer)
    {
        if (ackBrawlPkMatchInfo == null)
        {
            return;
        }
        // timeNum keeps falling below zero after the countdown ends, and every tick at zero or
        // below rewrites the zero texts.
        timeNum--;
        if (timeNum>0)
        {
            if (ackBrawlPkMatchInfo.Status == 0)
            {
                window.m_erternalTime.text = Utils.TimeMinuteSec(timeNum);
                matchView.m_matchTime.text = Utils.TimeMinuteSec(timeNum);
                matchView.m_tipsButton.m_timeText.text = Utils.TimeMinuteSec(timeNum);
            }
            else if (ackBrawlPkMatchInfo.Status == 2)
            {
                // In status 2, the tick that lowers timeNum to 3 shows the battle countdown page
                // and plays its animation, whose completion hides it again through
                // showBattleCountDownReset.
                if (timeNum==3)
                {
                    window.m_showBattleCountDown.selectedIndex = 1;
                    window.m_battleCountDownAni.Play(showBattleCountDownReset);
                }
                matchView.m_matchTime.text = string.Format("{0}s", timeNum);
                matchView.m_tipsButton.m_timeText.text = string.Format("{0}s", timeNum);
            }
            else
            {
                matchView.m_matchTime.text = string.Format("{0}s", timeNum);
                matchView.m_tipsButton.m_timeText.text = string.Format("{0}s", timeNum);
            }
        }
        else
        {
            if (ackBrawlPkMatchInfo.Status == 0)
            {
                window.m_erternalTime.text = "00:00:00";
                matchView.m_matchTime.text = "00:00:00";
                matchView.m_tipsButton.m_timeText.text = "00:00:00";
            }
            else
            {
                window.m_erternalTime.text = "00:00:00";
                matchView.m_matchTime.text = "0s";
                matchView.m_tipsButton.m_timeText.text = "0s";
            }
        }
    }

    private void showBattleCountDownReset()
    {
        window.m_showBattleCountDown.selectedIndex = 0;
    }

    /// <summary>
    /// Advances the 1-based position and wraps past the end back to 1; with three opponents, the
    /// index read runs 0, 1, 2, 0 and so on, one step per tick of timer2.
    /// </summary>
    private void Time2DownCallBack(Zero.FixedTimer timer)
    {
        timeNum2++;
        if (timeNum2>playerInfo.Count)
        {
            timeNum2 = 1;
        }
        // Only headBtn is checked, because both head widgets are always created together.
        if (headBtn != null)
        {
            headBtn.Update(playerInfo[timeNum2 - 1]);
            headBtn1.Update(playerInfo[timeNum2 - 1]);
        }
        else
        {
            headBtn = new HeadButton(matchView.m_playerHead, playerInfo[timeNum2 - 1]);
            headBtn1 = new HeadButton(matchView.m_tipsButton.m_playerHead, playerInfo[timeNum2 - 1]);
        }
        matchView.m_playerName.text = FGUIUtils.GetColorNameStr(playerInfo[timeNum2 - 1].RoleName, playerInfo[timeNum2 - 1].Transmigration);
        matchView.m_serverName.text = playerInfo[timeNum2 - 1].ServerName;
        matchView.m_tipsButton.m_playerName.text = FGUIUtils.GetColorNameStr(playerInfo[timeNum2 - 1].RoleName, playerInfo[timeNum2 - 1].Transmigration);
    }
    
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckBrawlPKMatchInfo>(EventID.BRAWLPKMATCHINFO_UPDATE, UpdateView);
        EventDispatcher.AddEventListener<AckBrawlPKPointInfo>(EventID.BRAWLPKPOINTINFO_UPDATE, UpdateViewIntegral);
        EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
        EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
        base.AddListener();
    }
    
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckBrawlPKMatchInfo>(EventID.BRAWLPKMATCHINFO_UPDATE, UpdateView);
        EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
        EventDispatcher.RemoveEventListener<AckBrawlPKPointInfo>(EventID.BRAWLPKPOINTINFO_UPDATE, UpdateViewIntegral);
    }

    /// <summary>
    /// When the battle view is shown, the panel returns to its normal page and the battle countdown
    /// page is hidden.
    /// </summary>
    private void enterBattleNotice()
    {
        matchView.m_isShow.selectedIndex = (int) ShowType.Normal;
        showBattleCountDownReset();
    }

    private void updateMap(int id)
    {
        // Any map change closes the window while it is open, whatever the new map id.
        if (isOpen)
        {
            closeButtonClick();
        }
    }

    /// <summary>
    /// Restarts the one-second countdown timer and resets to the normal page. If the first argument
    /// is a match-info snapshot, it is applied with isOpenWindow set, so a status-0 snapshot plays
    /// the matching animation.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (timer == null)
        {
            timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, TimeDownCallBack);
        }
        else
        {
            timer.Start(0);
        }
        matchView.m_isShow.selectedIndex = (int) ShowType.Normal;
        if (data != null && data.Length > 0 && data[0] is AckBrawlPKMatchInfo)
        {
            isOpenWindow = true;
            UpdateView(data[0] as AckBrawlPKMatchInfo);
        }
    }

    /// <summary>
    /// BattleMode 1 shows the team name as it is, while other modes pass it through language string
    /// 752044. IsWin selects page 1 of isweedoutCon, and an index at or past the list end leaves
    /// the row unchanged.
    /// </summary>
    private void playerListRenderer(int index,GObject obj)
    {
        var item = obj as UI_brawlpkPlayerMessageButton;
        if (index<teamInfoList.Count)
        {
            var playerInfo = teamInfoList[index];
            if (playerInfo.BattleMode == 1)
            {
                item.m_name.text = playerInfo.TeamName;
            }
            else
            {
                item.m_name.text = FGUIUtils.FormatStringByLangID(752044,
                    playerInfo.TeamName);
            }

            item.m_integralText.text = playerInfo.Point.ToString();
            item.m_serverName.text = playerInfo.ServerName;
            item.m_isweedoutCon.selectedIndex = playerInfo.IsWin ? 1 : 0;
        }
    }

    private void closeButtonClick()
    {
        WindowManager.Instance.Close<BrawIPKGameMatchWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    
    /// <summary>
    /// Both timers are set to null after stopping, so the next Show and UpdateView create new ones
    /// rather than restarting stopped ones.
    /// </summary>
    public override void Close()
    {
        base.Close();
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        if (timer2 != null)
        {
            timer2.Stop();
            timer2 = null;
        }
    }
}
