/*
 * Shows the local player's head and name beside a rival head, and drives the rival side from
 * AckChiefMatch status values. Show fills allPlayers from up to ten ThingMgr players plus the
 * local player, then applies an AckChiefMatch passed as data[0]. Later messages arrive through the
 * ACTIVITY_CHEIFMATCHINFO_UPDATE event. Status 1 starts a 0.2-second timer that rotates the rival
 * head through allPlayers, status 2 stops that rotation and shows the sent opponent, and statuses
 * 0 and 3 close the window. A one-second timer redraws the time text from timeCount, and Close
 * stops both timers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_EmiratesSupremacy;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class ChiefMatchWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated UI object fetched in Init; every other method writes through it, so Init must run
    /// before Show or any event handler.
    /// </summary>
    private UI_ChiefMatchWindow window;
    public override string name => "ChiefMatchWindow";

    public override string Package => "UI_EmiratesSupremacy";

    public override List<string> DependPackageList
    {
        get
        {
            return new List<string>(){"UI_Public"};
        }
    }

    public override EUILayer UILayer => EUILayer.Middle;
    
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    /// <summary>
    /// Heads for the rotation, rebuilt by SetMatchData with the local player appended last, so
    /// after a rebuild it holds at least one entry.
    /// </summary>
    private List<HeadInfo> allPlayers;
    /// <summary>
    /// One-second timer running TimeDownCallBack; UpdateView creates it only while it is null, and
    /// ClearTimer1 stops and nulls it.
    /// </summary>
    private Zero.FixedTimer timer;
    /// <summary>
    /// 0.2-second timer running Time2DownCallBack during status 1; status 2 and Close stop and null
    /// it through ClearTimer2.
    /// </summary>
    private Zero.FixedTimer timer2;
    /// <summary>
    /// Seconds shown as the match time: status 1 counts up from 0 and stops at 3600, status 2
    /// counts down from the server's Second and stops at 0.
    /// </summary>
    private int timeCount;
    /// <summary>
    /// Last Status received; it also serves as the page index of m_matchState.
    /// </summary>
    private int nowState;
    private int startHeadIndex;
    private ILGame.HeadButton headBtn;
    /// <summary>
    /// Adds 0.2 on each rotation tick; once it passes 10 the head list is rebuilt and it restarts
    /// from 0.
    /// </summary>
    private float headTimeCount;
    
    /// <summary>
    /// The window is fetched first because InitBtns reads m_closeButton from it; base.Init runs
    /// last.
    /// </summary>
    public override void Init()
    {
        this.window = this.getUiWindow<UI_ChiefMatchWindow>();
        AddBlackView();
        InitBtns();
        InitData();
        base.Init();
    }

    private void InitData()
    {
        allPlayers = new List<HeadInfo>();
    }

    private void InitBtns()
    {
        window.m_closeButton.onClick.Add(OutMatch);
    }

    /// <summary>
    /// Only confirming the notice runs OutCallback; dismissing it leaves the window open and any
    /// request still pending.
    /// </summary>
    private void OutMatch(EventContext context)
    {
        ILGame.TipsMgr.Ins.OpenNoticeConfirmWindow(400005, OutCallback);
    }

    private void OutCallback()
    {
        // The cancel request is sent and the window closes at once, without waiting for a reply.
        ILGame.ProxyMgr.Ins.chiefProxy.ReqChiefMatchCancel();
        CloseView();
    }

    public override void AddListener()
    {
        // Entering battle closes this window, and every match info update goes through UpdateView.
        EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
        EventDispatcher.AddEventListener<ProtoVO.AckChiefMatch>(EventID.ACTIVITY_CHEIFMATCHINFO_UPDATE, UpdateView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
        EventDispatcher.RemoveEventListener<ProtoVO.AckChiefMatch>(EventID.ACTIVITY_CHEIFMATCHINFO_UPDATE, UpdateView);
        base.RemoveListener();
    }

    private void enterBattleNotice()
    {
        CloseView();
    }
    
    /// <summary>
    /// The list is filled before UpdateView runs, because status 1 reads allPlayers[startHeadIndex]
    /// straight away.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        SetMatchData();
        // Only an AckChiefMatch in data[0] is applied here; anything else leaves the window
        // waiting for the update event.
        if (data != null && data.Length > 0)
        {
            var msg = data[0];
            if (msg !=  null && msg is ProtoVO.AckChiefMatch)
            {
                UpdateView(msg as ProtoVO.AckChiefMatch);
            }
        }
        // The HeadButton instance is not kept; only the rival's headBtn is reused later.
        new ILGame.HeadButton(window.m_playerHead, ILGame.PlayerModel.Ins.PlayerData);
        window.m_playerName.text = ILGame.PlayerModel.Ins.PlayerData.RoleName;
    }

    private void UpdateView(ProtoVO.AckChiefMatch data)
    {
        nowState = data.Status;
        // The Status value doubles as the page index, so each status shows its own controller
        // page.
        window.m_matchState.selectedIndex = nowState;
        if (data != null)
        {
            // Statuses 0 and 3 close the window and return before any timer is created.
            if (nowState == 0 || nowState == 3)
            {
                CloseView();
                return;
            }
            else if (nowState == 1)
            {
                // The rival head shows allPlayers[startHeadIndex] at once, and a null entry falls
                // back to the local player's data.
                timeCount = 0;
                HeadInfo info = allPlayers[startHeadIndex];
                if (info != null)
                {
                    headBtn = new ILGame.HeadButton(window.m_rivalHead, info.ani, info.eye, info.mouth, info.nose, info.transmigration, ChiefModel.Ins.GetMyChiefCampId());
                }
                else
                {
                    headBtn = new ILGame.HeadButton(window.m_rivalHead, ILGame.PlayerModel.Ins.PlayerData);
                }

                // An existing timer2 is restarted instead of recreated, so a repeated status 1
                // message does not add a second rotation timer.
                if (timer2 == null)
                {
                    timer2 = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 0.2f, Time2DownCallBack);
                }
                else
                {
                    timer2.Start();
                }
            }
            else if (nowState == 2)
            {
                // Status 2 acts only when OpponentsFlag_ is set: the countdown starts from Second
                // and the rotation stops, so the next tick cannot overwrite the opponent's head.
                if (data.OpponentsFlag_)
                {
                    timeCount = data.Second;
                    ClearTimer2();
                    ProtoVO.PBSimplePlayerInfo info = data.Opponents;
                    headBtn = new ILGame.HeadButton(window.m_rivalHead, info.Ani, info.Eye, info.Mouth, info.Nose,info.Transmigration, ChiefModel.Ins.GetMyChiefCampId());
                    window.m_rivalName.text = info.RoleName;
                }
            }

            // Created only on the first message that does not close the window; later messages
            // just change timeCount, which the running timer reads on its next tick.
            if (timer == null)
            {
                string timeStr = Utils.TimeMinuteSec(timeCount);
                window.m_matchTime.text = timeStr;
                timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, TimeDownCallBack);
            }
        }
    }

    /// <summary>
    /// Takes the first ten entries in the dictionary's enumeration order: num is raised before the
    /// check, so the eleventh entry breaks. For example, 25 players give 10 entries plus the local
    /// player, 11 in all, and 0 players give 1.
    /// </summary>
    private void SetMatchData()
    {
        Dictionary<int, ILGame.Thing> things =  ILGame.ThingMgr.Ins.getAllPlayer();
        int num = 0;
        allPlayers.Clear();
        foreach (var item in things.Values)
        {
            num++;
            if (num > 10)
                break;
            ILGame.BaseData info = item.mData;
            allPlayers.Add(new HeadInfo(info.ainId, info.eye, info.mouth, info.nose, info.transmigration, ChiefModel.Ins.GetMyChiefCampId()));
        }
        ILGame.RoleData myinfo = ILGame.PlayerModel.Ins.PlayerData;
        allPlayers.Add(new HeadInfo(myinfo.Ani, myinfo.Eye, myinfo.Mouth, myinfo.Nose, myinfo.Transmigration, ChiefModel.Ins.GetMyChiefCampId()));
        // Resets the rotation to the first head so the index cannot point past the rebuilt list.
        startHeadIndex = 0;
    }

    /// <summary>
    /// Close through WindowManager, then Close, which stops both timers.
    /// </summary>
    private void CloseView()
    {
        WindowManager.Instance.Close<ChiefMatchWindow>();
        Close();
    }

    /// <summary>
    /// In status 2 with timeCount 3, the text reads 2, 1, 0 and then stays at 0; any status other
    /// than 1 or 2 forces the text to 0.
    /// </summary>
    private void TimeDownCallBack(Zero.FixedTimer timer)
    {
        if (nowState == 1)
        {
            if (timeCount < 3600)
                timeCount += 1;
        }
        else if (nowState == 2)
        {
            timeCount -= 1;
            if (timeCount <= 0)
                timeCount = 0;
        }
        else
        {
            timeCount = 0;
        }
        string timeStr = Utils.TimeMinuteSec(timeCount);
        window.m_matchTime.text = timeStr;
    }

    /// <summary>
    /// The index wraps: with 11 heads, index 10 moves to 0. headBtn.Update needs the HeadButton
    /// built by UpdateView before this timer starts.
    /// </summary>
    private void Time2DownCallBack(Zero.FixedTimer timer)
    {
        startHeadIndex++;
        if (startHeadIndex >= allPlayers.Count)
        {
            startHeadIndex = 0;
        }

        headTimeCount += 0.2f;
        if (headTimeCount > 10f)
        {
            headTimeCount = 0;
            // The rebuild sets startHeadIndex to 0, so the read below shows the first head again.
            SetMatchData();
        }
        HeadInfo info = allPlayers[startHeadIndex];
        if (info != null)
        {
            headBtn.Update(info.ani, info.eye, info.mouth, info.nose, info.transmigration, ChiefModel.Ins.GetMyChiefCampId());
        }
        else
        {
            headBtn = new ILGame.HeadButton(window.m_rivalHead, ILGame.PlayerModel.Ins.PlayerData);
        }
    }
    
    private void clearTimer()
    {
        ClearTimer1();
        ClearTimer2();
    }
    
    private void ClearTimer1()
    {
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }

    private void ClearTimer2()
    {
        if (timer2 != null)
        {
            timer2.Stop();
            timer2 = null;
        }
    }
    
    /// <summary>
    /// Both timers are stopped before base.Close so neither callback runs after the window closes.
    /// </summary>
    public override void Close()
    {
        clearTimer();
        base.Close();
    }
    
    /// <summary>
    /// Holds one head's appearance values, copied from ThingMgr player data or the local RoleData.
    /// </summary>
    private class HeadInfo
    {
        public int ani;
        public string eye;
        public string mouth;
        public string nose;
        public int transmigration;
        public int campId;

        public HeadInfo(int ani, string eye, string mouth, string nose, int transmigration,int campId)
        {
            this.ani = ani;
            this.eye = eye;
            this.mouth = mouth;
            this.nose = nose;
            this.transmigration = transmigration;
            this.campId = campId;
        }
    }
}
