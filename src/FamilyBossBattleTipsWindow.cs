/*
 * Keeps a draggable top-layer boss button that shows the family boss stage and a countdown. Show
 * passes the monster info to updateView, which sets the stage, computes the remaining seconds from
 * server time and starts a one-second timer that counts them down locally. State-update events
 * from the server call updateView again, or close the window when there is no current monster.
 * Clicking the button sends a request chosen by the shown stage and by whether the player has a
 * family. Close stops the timer.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;

public class FamilyBossBattleTipsWindow : UIBaseViewMode
{
    private UI_Family.UI_FamilyBossBattleTipsWindow window;
    PBFamilyEliteMonsterInfo monsterPanelData;

    public override string name => "FamilyBossBattleTipsWindow";
    public override string Package => "UI_Family";
    public override EUILayer UILayer => EUILayer.Top;
    public override List<string> DependPackageList
    {
        get
        {
            var tempList = new List<string>();
            tempList.Add("UI_Public");
            return tempList;
        }
    }

 public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = this.getUiWindow<UI_Family.UI_FamilyBossBattleTipsWindow>(); //初始化ui
        window.m_bossButton.draggable = true;
        // The drag bounds start at the origin and use the window's width and height as they are at
        // Init time.
        window.m_bossButton.dragBounds = new Rect(0,0,window.width,window.height);

        window.m_bossButton.onDragStart.Add(dragStartClcik);
        window.m_bossButton.onClick.Add(bossButtonClick);
    }
    /// <summary>
    /// A drag continues when there is no touch target or no name, or when the touched part is
    /// m_touch; a touch on any other child cancels the drag with PreventDefault.
    /// </summary>
    void dragStartClcik(EventContext obj)
    {
        string name = null;
        if (GRoot.inst.touchTarget != null)
            name = GRoot.inst.touchTarget.name;
        if (name == null)
            return;
        if (name == window.m_bossButton.m_touch.name)
            return;

        obj.PreventDefault();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckFamilyEliteMonsterPanel>(EventID.Family_BossState_Update, SetFamilyBossState);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckFamilyEliteMonsterPanel>(EventID.Family_BossState_Update, SetFamilyBossState);
    }

    /// <summary>
    /// A server state push either refreshes the view with the current monster or, when there is
    /// none, closes the window.
    /// </summary>
    private void SetFamilyBossState(AckFamilyEliteMonsterPanel data)
    {
        if (data.CurrMonsterInfo != null)
        {
            updateView(data.CurrMonsterInfo);
        }
        else
        {
            closeButtonClick();
        }
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without a monster info argument, the view stays as it was and no family info request is
        // sent.
        if (data == null || data.Length == 0)
            return;
        updateView(data[0] as PBFamilyEliteMonsterInfo);
        ProxyMgr.Ins.familyProxy.ReqMyFamilyInfo();
    }

    private int familyBossTimeNum;
    private int familyBossAuctionTimeNum;

    /// <summary>
    /// stageCon is set straight from State and then overridden to 5 when auction launch is enabled.
    /// Example: State 0 with ReadyEndTime 1000 and ServerTime 940 gives 60 seconds. States other
    /// than 0 and 1 give 0, and negative results are clamped to 0.
    /// </summary>
    public void updateView(PBFamilyEliteMonsterInfo data)
    {
        monsterPanelData = data;
        window.m_bossButton.m_stageCon.selectedIndex = monsterPanelData.State;

        if (monsterPanelData.State == 4)
        {
            closeButtonClick();
        }

        if (monsterPanelData.State == 0)
        {
            //准备结束时间
            familyBossTimeNum = (monsterPanelData.ReadyEndTime - ZeroTimerManager.Ins.ServerTime);
        }
        else if (monsterPanelData.State == 1)
        {
            familyBossTimeNum = (monsterPanelData.ChallengeEndTime - ZeroTimerManager.Ins.ServerTime);
        }
        else
        {
            familyBossTimeNum = 0;
        }
        if (familyBossTimeNum < 0)
        {
            familyBossTimeNum = 0;
        }
        // When auction launch is enabled, the time text is left for the next timer tick, which
        // shows the auction countdown instead of the boss countdown.
        if (monsterPanelData.EnableLaunchAuction)
        {
            familyBossAuctionTimeNum = (monsterPanelData.LaunchAuctionDeadline - ZeroTimerManager.Ins.ServerTime);
            window.m_bossButton.m_stageCon.selectedIndex = 5;
        }
        else
        {
            window.m_bossButton.m_time.text = Utils.TimeHourMinuteSec(familyBossTimeNum);
        }
        
        // The timer is created once and reused by later updateView calls, which only reset the
        // counters it decrements.
        if (null == m_fixedTimer)
        {
            m_fixedTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, timeDownCallBack);
        }

    }

    private FixedTimer m_fixedTimer = null; //倒计时定时器

    /// <summary>
    /// Counts down by one per tick from the values set in updateView and clamps at 0; it resyncs
    /// with server time only when updateView runs again.
    /// </summary>
    void timeDownCallBack(FixedTimer timer)
    {
        if (monsterPanelData.EnableLaunchAuction)
        {
            familyBossAuctionTimeNum--;
            familyBossAuctionTimeNum = familyBossAuctionTimeNum < 0 ? 0 : familyBossAuctionTimeNum;
            window.m_bossButton.m_time.text = Utils.TimeHourMinuteSec(familyBossAuctionTimeNum);
        }
        else
        {
            familyBossTimeNum--;
            familyBossTimeNum = familyBossTimeNum < 0 ? 0 : familyBossTimeNum;
            window.m_bossButton.m_time.text = Utils.TimeHourMinuteSec(familyBossTimeNum);
        }
        
    }
    void clearTimer()//关闭定时
    {
        if (null != m_fixedTimer)
        {
            m_fixedTimer.Stop();
            m_fixedTimer = null;
        }
    }

    /// <summary>
    /// Stages 2 and 3 both open the drop allocation panel. Every other stage, including the auction
    /// stage 5, goes to the family flow: a family list request when FamilyId is 0, otherwise a
    /// my-family info request with openViewIndex set to 1.
    /// </summary>
    private void bossButtonClick() //打开家族
    {
        if (window.m_bossButton.m_stageCon.selectedIndex == 2)
        {
            ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocatePanel();
            return;
        }
        if (window.m_bossButton.m_stageCon.selectedIndex == 3)
        {
            ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocatePanel();
            return;
        }
        if (PlayerModel.Ins.PlayerData.FamilyId == 0)
        {
            ProxyMgr.Ins.familyProxy.ReqAllFamilyList();
        }
        else
        {
            FamilyMoedl.Ins.openViewIndex = 1;
            ProxyMgr.Ins.familyProxy.ReqMyFamilyInfo();
        }
       
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyBossBattleTipsWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    /// <summary>
    /// clearTimer resets the field to null, so a later updateView creates a fresh timer.
    /// </summary>
    public override void Close()
    {
        base.Close();
        clearTimer();
    }
}
