/*
 * Drives a draggable match panel for two event kinds, quarterly and gold cup. Match-info messages
 * arrive either as the first Show argument or as dispatcher events, and both update paths apply
 * the same rules by Status. Status 0 or 2 with seconds left runs a one-second countdown. Status 1
 * with several opponents starts a 0.2-second timer that cycles the rival head and name through the
 * stored opponent list. Status 2 fixes the first opponent. Player-report events set nowState,
 * which then overrides the state page on later updates; a map change closes the window, and Close
 * stops both timers.
 */
using Zero;
using BrinoVex;
using FairyGUI;
using ILGame;
using UnityEngine;
using ProtoVO;
using System.Collections.Generic;

public class QuarterlyGameMatchWindow : UIBaseViewMode {
    private UI_QuarterlyGameEvents.UI_QuarterlyGameMatchWindow window;

    public override string name {
        get{
            return "QuarterlyGameMatchWindow";
        }
    }

    public override string Package {
        get { return "UI_QuarterlyGameEvents";}
    }

    public override EUILayer UILayer {
        get { return EUILayer.Buttom;}
    }

    public override List<string> DependPackageList {
        get { 
            List<string> TempList = new List<string>();
            TempList.Add("UI_Public");
            return TempList;
            }
    }

    public override EUILiveModel UILiveModel {
        get { return EUILiveModel.Normal;}
    }

    /// <summary>
    /// Dragged frame inside the window; Init makes it draggable only within the window's own
    /// bounds.
    /// </summary>
    UI_QuarterlyGameEvents.UI_QuarterlyGameMatchView matchView;

    /// <summary>
    /// Countdown timer and the seconds it still shows; TimeDownCallBack lowers timeNum by one per
    /// tick.
    /// </summary>
    FixedTimer timer;
    int timeNum;

    /// <summary>
    /// Rotation timer and the 1-based position in playerInfo of the opponent currently shown.
    /// </summary>
    FixedTimer timer2;
    int timeNum2;

    /// <summary>
    /// Copy of the opponents list used by the rotation; it is filled only when a Status 1 update
    /// carries more than one opponent.
    /// </summary>
    List<PBSimplePlayerInfo> playerInfo;

    public override void Init() 
    {
        window = this.getUiWindow<UI_QuarterlyGameEvents.UI_QuarterlyGameMatchWindow>();
        matchView = window.m_dragFrame;
        matchView.draggable = true;
        // Bounds start at 0,0 and take the window's size, so the frame can't be dragged outside
        // the window area.
        matchView.dragBounds = new Rect(0,0,window.width,window.height);
        matchView.onDragStart.Add(dragStartClcik);

        playerInfo = new List<PBSimplePlayerInfo>();
    }

    /// <summary>
    /// Lets a drag go ahead only when the touch began on the drag handle or the tips button, or
    /// when there is no touch target. Any other touched object cancels the drag through
    /// PreventDefault.
    /// </summary>
    private void dragStartClcik(EventContext obj) {
        string objName = null;
        if (GRoot.inst.touchTarget != null) {
            objName = GRoot.inst.touchTarget.name;
        }
        if (objName == null) {
            return;
        }
        if (objName == matchView.m_dragTouch.name ||
            objName == matchView.m_tipsButton.name) {
            return;
        }
        obj.PreventDefault();
    }

	/// <summary>
	/// Applies a quarterly match-info update. GoldCupUpdateView repeats the same steps for gold cup
	/// data, so a change to one usually belongs in both.
	/// </summary>
	public void UpdateView(AckQuarterMatchInfo data) {
        if (data != null) {
            // While nowState is 0 the server Status picks the state page; any other value, set by
            // a player-report event, wins over it.
            if (nowState == 0) {
                matchView.m_matchState.selectedIndex = data.Status;
            } else {
                matchView.m_matchState.selectedIndex = nowState;
            }

            // Status 0 selects page 1 of the outer state controller; every other Status selects
            // page 0.
            if (data.Status == 0) {
                window.m_isState.selectedIndex = 1;
            } else {
                window.m_isState.selectedIndex = 0;
            }

            // Countdown runs only for Status 0 or 2 with seconds left. For example, Second 75
            // writes the TimeMinuteSec text for 75 to both labels and starts or restarts the
            // repeating timer at 75.
            if (data.Second > 0 && (data.Status == 0 || data.Status == 2)) {
                timeNum = data.Second;
                if (timeNum > 0) {
                    window.m_erternalTime.text = Utils.TimeMinuteSec(timeNum);

                    matchView.m_matchTime.text = Utils.TimeMinuteSec(timeNum);
                }
                // Reuses an existing timer by calling Start with the new seconds instead of
                // requesting a second one.
                if (timer == null) {
                    timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(data.Second, 1f,TimeDownCallBack);
                } else {
                    timer.Start(data.Second);
                }
                
            } else {
                // In every other case the countdown is stopped and dropped, and both time labels
                // are blanked.
                if (timer != null) {
                    timer.Stop();
                    timer = null;
                }
                window.m_erternalTime.text = "";
                matchView.m_matchTime.text = "";
            }
           
            if (data.Status == 0) {
                if (timer2 != null) {
                    timer2.Stop();
                    timer2 = null;
                }
                // Status 0 stops the rotation, resets the rival head with empty values and clears
                // the rival name.
                new HeadButton(matchView.m_rivalHead,0,"","","",0);
                matchView.m_rivalName.text = "";
            }
            if (data.Status == 1) {
                matchView.m_isShow.selectedIndex = 1;

                // Rotation needs at least two opponents; with one or none, the rival head keeps
                // whatever it showed before.
                if (data.Opponents.Count > 1) {

                    playerInfo.Clear();
                    for (int i = 0; i < data.Opponents.Count; i++) {
                        playerInfo.Add(data.Opponents[i]);
                    }
                    // After the increment below, timeNum2 is 1, marking the first opponent as
                    // shown, so the first tick moves on to the second.
                    timeNum2 = 0;

                    new HeadButton(matchView.m_rivalHead,playerInfo[0]);
                    matchView.m_rivalName.text = playerInfo[0].RoleName;

                    timeNum2 ++;
                    if (timer2 == null) {
                        // A 0.2-second repeating timer drives Time2DownCallBack, which cycles the
                        // rival display.
                        timer2 = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0,0.2f,Time2DownCallBack);
                    } else {
                        timer2.Start(0);
                    }

                }
            }

            // Status 2 stops the rotation and shows the first opponent, if there is one.
            if (data.Status == 2) {
                if (timer2 != null) {
                    timer2.Stop();
                    timer2 = null;
                }
                if (data.Opponents.Count > 0) {
                    new HeadButton(matchView.m_rivalHead,data.Opponents[0]);
                    matchView.m_rivalName.text = data.Opponents[0].RoleName;
                }
            }

        }
    }

    private void GoldCupUpdateView(AckGoldCupMatchInfo data) {
        if (data != null) {
            if (nowState == 0) {
                matchView.m_matchState.selectedIndex = data.Status;
            } else {
                matchView.m_matchState.selectedIndex = nowState;
            }

            if (data.Status == 0) {
                window.m_isState.selectedIndex = 1;
            } else {
                window.m_isState.selectedIndex = 0;
            }

            if (data.Second > 0 && (data.Status == 0 || data.Status == 2)) {
                timeNum = data.Second;
                if (timeNum > 0) {
                    window.m_erternalTime.text = Utils.TimeMinuteSec(timeNum);

                    matchView.m_matchTime.text = Utils.TimeMinuteSec(timeNum);
                }
                if (timer == null) {
                    timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(data.Second, 1f,TimeDownCallBack);
                } else {
                    timer.Start(data.Second);
                }
                
            } else {
                if (timer != null) {
                    timer.Stop();
                    timer = null;
                }
                window.m_erternalTime.text = "";
                matchView.m_matchTime.text = "";
            }
           
            if (data.Status == 0) {
                if (timer2 != null) {
                    timer2.Stop();
                    timer2 = null;
                }
                new HeadButton(matchView.m_rivalHead,0,"","","",0);
                matchView.m_rivalName.text = "";
            }
            if (data.Status == 1) {
                matchView.m_isShow.selectedIndex = 1;

                if (data.Opponents.Count > 1) {

                    playerInfo.Clear();
                    for (int i = 0; i < data.Opponents.Count; i++) {
                        playerInfo.Add(data.Opponents[i]);
                    }
                    timeNum2 = 0;

                    new HeadButton(matchView.m_rivalHead,playerInfo[0]);
                    matchView.m_rivalName.text = playerInfo[0].RoleName;


                    timeNum2 ++;
                    if (timer2 == null) {
                        timer2 = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0,0.2f,Time2DownCallBack);
                    } else {
                        timer2.Start(0);
                    }
                }
            }

            if (data.Status == 2) {
                if (timer2 != null) {
                    timer2.Stop();
                    timer2 = null;
                }
                if (data.Opponents.Count > 0) {
                    new HeadButton(matchView.m_rivalHead,data.Opponents[0]);
                    matchView.m_rivalName.text = data.Opponents[0].RoleName;
                }
            }
        }
    }
    
    /// <summary>
    /// Runs once per second: it decrements timeNum and writes the same text to both labels. Once
    /// timeNum reaches 0 or below, it stops the ticking timer and blanks the labels.
    /// </summary>
    private void TimeDownCallBack(FixedTimer timer) {
        timeNum --;
        if (timeNum > 0) {
            string timeString = Utils.TimeMinuteSec(timeNum);
            window.m_erternalTime.text = timeString;

            matchView.m_matchTime.text = timeString;
        } else {
            if (timer != null) {
                timer.Stop();
                timer = null;
            }

            window.m_erternalTime.text = "";
            matchView.m_matchTime.text = "";
        }
    }

    HeadButton headBtn;
    /// <summary>
    /// Advances timeNum2, wraps it back to 1 once it passes the list end, then shows
    /// playerInfo[timeNum2 - 1]. For example, with three opponents the position runs 2, 3, 1, 2, so
    /// the display cycles second, third, first.
    /// </summary>
    private void Time2DownCallBack(FixedTimer timer) {
        timeNum2 ++;
        if (timeNum2 >playerInfo.Count) {
            timeNum2 = 1;
        }

        if (headBtn != null) {
            headBtn.Update(playerInfo[timeNum2 -1]);
        } else {
            new HeadButton(matchView.m_rivalHead,playerInfo[timeNum2 -1]);

        }
        matchView.m_rivalName.text = playerInfo[timeNum2 -1].RoleName;

    }

    /// <summary>
    /// Registers the two match-info handlers, the two report handlers and the map-change handler.
    /// RemoveListener must unregister the same five pairs with identical delegates.
    /// </summary>
    public override void AddListener() {
        EventDispatcher.AddEventListener<ProtoVO.AckQuarterMatchInfo>(EventID.Quarterly_Match_Update,UpdateView);
        EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT,updateMap);

        EventDispatcher.AddEventListener<ProtoVO.AckQuarterPlayerReport>(EventID.Quarterly_MyRecord_Update,UpdatePlayerReport);

        EventDispatcher.AddEventListener<ProtoVO.AckGoldCupMatchInfo>(EventID.GoldCup_Match_Update,GoldCupUpdateView);
        EventDispatcher.AddEventListener<ProtoVO.AckGoldCupPlayerReport>(EventID.GoldCup_MyRecord_Update,GlodUpdatePlayerReport);
        
        base.AddListener();
    }
    public override void RemoveListener() {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<ProtoVO.AckQuarterMatchInfo>(EventID.Quarterly_Match_Update,UpdateView);
        EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT,updateMap);

        EventDispatcher.RemoveEventListener<ProtoVO.AckQuarterPlayerReport>(EventID.Quarterly_MyRecord_Update,UpdatePlayerReport);

        EventDispatcher.RemoveEventListener<ProtoVO.AckGoldCupMatchInfo>(EventID.GoldCup_Match_Update,GoldCupUpdateView);
        EventDispatcher.RemoveEventListener<ProtoVO.AckGoldCupPlayerReport>(EventID.GoldCup_MyRecord_Update,GlodUpdatePlayerReport);
    }
    /// <summary>
    /// Shared override read by both update methods: 3 after a report event of an end-of-match kind,
    /// 0 otherwise.
    /// </summary>
    int nowState = 0;
    /// <summary>
    /// Quarterly report kinds 4, 5 and 6 switch the state page to index 3 and keep it there for
    /// later match updates. Any other kind clears the override without changing the current page.
    /// </summary>
    private void UpdatePlayerReport(AckQuarterPlayerReport data) {
        if (data!= null) {
            if (data.FightType == 4 ) {
                //4表示比赛结束查看本轮战报状态
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else if (data.FightType == 5 ) {
                //5表示比赛结束查看个人战报状态
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else if (data.FightType == 6 ) {
                //6表示比赛结束查看四强状态
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else {
                nowState = 0;
            }
        }
    }
    /// <summary>
    /// Gold cup reports follow the same rule, but for kinds 3 through 7.
    /// </summary>
    private void GlodUpdatePlayerReport(AckGoldCupPlayerReport data) {
        if (data!= null) {
            if (data.FightType == 3 ) {
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else if (data.FightType == 4 ) {
                //4表示比赛结束查看本轮战报状态
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else if (data.FightType == 5 ) {
                //5表示比赛结束查看个人战报状态
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else if (data.FightType == 6 ) {
                //6表示比赛结束查看四强状态
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else if (data.FightType == 7 ) {
                //7表示比赛结束查看淘汰赛战报状态
                nowState = 3;
                matchView.m_matchState.selectedIndex = 3;
            } else {
                nowState = 0;
            }
        }
    }

    /// <summary>
    /// Any map change closes the window if it is open; the id is not used.
    /// </summary>
    private void updateMap(int id) {
        if (isOpen) {
            closeButtonClick();
        }
    }

    /// <summary>
    /// Routes the first argument to the update path that matches its type. Whatever the argument,
    /// it then fills the local player's head and name from PlayerModel and sets the show controller
    /// to 1.
    /// </summary>
    public override void Show(params object[] data) {
        base.Show(data);
        if (data != null && data.Length >0) {
            if (data[0] is AckQuarterMatchInfo) {
                UpdateView(data[0] as AckQuarterMatchInfo);
            }
            if (data[0] is AckGoldCupMatchInfo) {
                GoldCupUpdateView(data[0] as AckGoldCupMatchInfo);
            }
        }
        new HeadButton(matchView.m_playerHead,HotSingleton<PlayerModel>.Ins.PlayerData);
        matchView.m_playerName.text = HotSingleton<PlayerModel>.Ins.PlayerData.RoleName;
        matchView.m_isShow.selectedIndex = 1;
        
    }

    private void closeButtonClick() {
        Singleton<WindowManager>.Instance.Close<QuarterlyGameMatchWindow>();
    }

    public override void OnDestroy() {
        base.OnDestroy();
    }

    /// <summary>
    /// Stops and drops both timers, so the next update requests fresh ones.
    /// </summary>
    public override void Close() {
        base.Close();
        if (timer != null) {
            timer.Stop();
            timer = null;
        }
        if (timer2 != null) {
            timer2.Stop();
            timer2 = null;
        }
    }
}
