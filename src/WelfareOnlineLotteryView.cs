/*
 * Runs an eight-slot prize wheel for the online-time reward. UpdateView loads the slot items and
 * the server-chosen result index from the first activity's Ext1; while idle, the per-frame Update
 * counts down the wait from Ext2 and UpdateTime and, when it reaches zero, enables the button and
 * moves to End. Pressing the button runs StartTurnWheel, which sets the target angle; Update then
 * spins through SpeedUp and SpeedDown, highlights the slot under the pointer each frame, and on
 * stopping sends the claim request and opens the reward window. curState gates these steps:
 * UpdateView does nothing unless None, and StartTurnWheel starts only from None or End.
 */
using FairyGUI;
using GameStone;
using ILGame;
using LitJson;
using System.Collections.Generic;
using UI_Welfare;
using UnityEngine;
using BrinoVex;
using Zero;


public class WelfareOnlineLotteryView : UIViewBase
{

    private UI_Welfare.UI_WelfareWindow welfareWindow;
    private UI_Welfare.UI_WelfareOnlineLotteryView onlineLotteryView;
    private WelfareWindow m_mainWindow;
    private UI_onlineLotteryView m_cnt_onlineLottery;

    private List<ActivityInfo> mActivityInfos;
    private Reward mReward;
    /// <summary>
    /// Centre angle of each slot, slot i at i * 45 degrees.
    /// </summary>
    private List<float> mResultAngles;

    /// <summary>
    /// None is idle, End means the countdown finished and the wheel may start, SpeedUp and
    /// SpeedDown are the two spinning phases.
    /// </summary>
    public enum RollState {
        None = 0,
        SpeedUp = 1,
        SpeedDown = 2,
        End = 3
    }

    bool isTest = false;

    private List<UI_onlineLotteryItem> onlineLotteryList;
    /// <summary>
    /// Eight slots split the circle into 45-degree sectors.
    /// </summary>
    private const int RESULT_COUNT = 8;

    public GTextField resultTxt;
   
    /// <summary>
    /// MaxSpeed is degrees per second at full factor; accelerateTime is the ramp length of both
    /// phases and speedUpTime is when SpeedUp ends.
    /// </summary>
    private float MaxSpeed = 1000;
    private float accelerateTime = 2f;
    private float speedUpTime = 2f;
    private float k = 2f;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        this.m_mainWindow = this.getWindow<WelfareWindow>();
        this.welfareWindow = this.getUiWindow<UI_WelfareWindow>();
        onlineLotteryView = welfareWindow.m_WelfareOnlineLotteryView;
        m_cnt_onlineLottery = onlineLotteryView.m_awardView;
        m_cnt_onlineLottery.m_cnt_wheel_point.m_btn_click.onClick.Add(this.OnClickStart);

        onlineLotteryList = new List<UI_onlineLotteryItem>();
        for (int i = 0; i < RESULT_COUNT; i++)
        {
            // Children item1 to item8 become slots 0 to 7.
            this.onlineLotteryList.Add(m_cnt_onlineLottery.m_cnt_wheel.GetChild("item"+(i+1).ToString()) as UI_onlineLotteryItem);
        }


        InitView();
    }

    public void UpdateView()
    {
        // Skipped while spinning so a refresh cannot reset the wheel mid-turn.
        if (curState != RollState.None)
        {
            return;
        }
        this.mActivityInfos = HotSingleton<ActivityModel>.Ins.GetActivitiesByType(ActivityType.WelfareOnlineLottery);
        if (mActivityInfos != null && mActivityInfos.Count > 0)
        {
            for(int i = 0;i<onlineLotteryList.Count;i++)
            {
                UI_onlineLotteryItem item = onlineLotteryList[i];
                // RewardList index i fills slot i, so the first activity needs at least eight
                // rewards.
                m_mainWindow.setItemData(item.m_item, mActivityInfos[0].RewardList[i].ItemData);
            }

            // TryParse sets rollID to 0 when Ext1 is not a number.
            int.TryParse(mActivityInfos[0].Ext1, out rollID);
        }

        if (PathUtils.IsEditor)
        {
            Debug.Log("rollID: " + rollID);
        }

        onlineLotteryView.m_ctrl_finish.selectedIndex = 0;
      
        if (Application.platform == RuntimePlatform.WindowsEditor && isTest)
        {
            return;
        }

        // A result of -1 marks the reward as taken: the finished state shows, the red dot clears
        // and the button stays disabled.
        if (rollID == -1)
        {
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(RedDotConst.RewardView504, false);//是否领取过红点
            onlineLotteryView.m_ctrl_finish.selectedIndex = 1;
            onlineLotteryView.m_awardView.m_cnt_wheel_point.m_btn_click.enabled = false;
            return;
        }
    }

    /// <summary>
    /// 监听
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<int>(EventID.SCENE_GAME_UPDATE_FRAME, this.Update);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, this.UpdateView);
    }

    /// <summary>
    /// 取消监听
    /// </summary>
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, this.UpdateView);
        EventDispatcher.RemoveEventListener<int>(EventID.SCENE_GAME_UPDATE_FRAME, this.Update);
    }

    

    void refreshItemState()
    {
        float angle = GetTempAngle();
        for (int i = 0; i < onlineLotteryList.Count; i++)
        {
            UI_onlineLotteryItem item = onlineLotteryList[i];
            if (mResultAngles[i] - 22.5f < angle && angle < mResultAngles[i] + 22.5)
            {
                item.m_selectShow.selectedIndex = 1;
            }
            else
            {
                item.m_selectShow.selectedIndex = 0;
            }
        }
    }
    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="data"></param>
    public override void Show(params object[] data)
    {
        base.Show(data);

        curState = RollState.None;
        // The button stays disabled until Update sees the countdown reach zero.
        onlineLotteryView.m_awardView.m_cnt_wheel_point.m_btn_click.enabled = false;

        UpdateView();
    }

    void closeButtonClick()
    {

    }



    /// <summary>
    /// 关闭
    /// </summary>
    public override void Close()
    {
        base.Close();
    }

    private void OnClickStart()
    {
        GetRandomID();
        StartTurnWheel();
    }

    private void InitView()
    {
        rollID = 0;
        Zero.Log.Zero2("初始化奖盘");
        
        // Fixed ids with count 1 fill the slots at init; UpdateView replaces them once activity
        // data is present.
        int[] ids = new int[RESULT_COUNT] { 12553, 12623, 12773, 13484, 14344, 14474, 14623, 15324 };
        this.mResultAngles = new List<float>();

        for (int i = 0; i < this.onlineLotteryList.Count; i++)
        {
            this.mResultAngles.Add(this.ResultAngle(i));
            var item = this.onlineLotteryList[i];

            CommonConfigItemData data = new CommonConfigItemData();
            data.Creation(ids[i], 0, 1, 0, 0);
            m_mainWindow.setItemData(item.m_item, data);
        }

        m_mainWindow.RegisterRedDot(RedDotConst.RewardView504, this.onlineLotteryView.m_redPoint);
    }

    RollState curState;
    /// <summary>
    /// Result slot index, -1 to 7 when valid.
    /// </summary>
    int rollID = 0;
    /// <summary>
    /// Seconds spent in the current spin phase.
    /// </summary>
    float allTime = 0;

    /// <summary>
    /// Current wheel angle, kept in [0, 360) after each step.
    /// </summary>
    float updateAngle = 0;
    float endAngle = 0;
    float factor = 0;
    float tempAngle = 0;
    /// <summary>
    /// Per-frame step at the end of SpeedUp, used as the starting step of SpeedDown.
    /// </summary>
    float hightSpeed = 0;

    private void Update(int ms)
    {
        if (Application.platform == RuntimePlatform.WindowsEditor && isTest)
        {
            onlineLotteryView.m_awardView.m_cnt_wheel_point.m_btn_click.enabled = true;
        }
        else
        {
            // Without activity data nothing runs, including after the claim clears the list.
            if (this.mActivityInfos == null || mActivityInfos.Count == 0)
            {
                return;
            }

            if (curState == RollState.None)
            {
                if (onlineLotteryView.m_ctrl_finish.selectedIndex == 0)
                {
                    int timeOff=0;
                    // A failed parse leaves the offset at 0; leftTime 0 means the wait is over.
                    int.TryParse(mActivityInfos[0].Ext2, out timeOff);
                    //任务未完成
                    onlineLotteryView.m_txt_time.SetVar("time", Utils.LeftTimeStr(timeOff, mActivityInfos[0].UpdateTime, out int leftTime)).FlushVars();
                    if (leftTime == 0)
                    {
                        onlineLotteryView.m_awardView.m_cnt_wheel_point.m_btn_click.enabled = true;
                        HotSingleton<RedDotManager>.Ins.SetRedDotValue(RedDotConst.RewardView504, true);
                        // From End, later frames skip the countdown and fall through, but no phase
                        // branch runs until StartTurnWheel sets SpeedUp.
                        curState = RollState.End;
                    }
                    else
                    {
                        onlineLotteryView.m_awardView.m_cnt_wheel_point.m_btn_click.enabled = false;
                    }
                }
                else
                {
                    onlineLotteryView.m_awardView.m_cnt_wheel_point.m_btn_click.enabled = false;
                }
                return;
            }
        }
        // Frame time in seconds, e.g. 16 ms gives 0.016.
        float allMS = ms / 1000.0f;
        this.allTime += allMS;

        if (curState == RollState.SpeedUp)
        {
            // factor ramps from 0 to 1 over accelerateTime; the step is factor * MaxSpeed * dt,
            // e.g. 1 s in with a 16 ms frame: 0.5 * 1000 * 0.016 = 8 degrees.
            factor = this.allTime / this.accelerateTime;
            if (factor > 1)
            {
                factor = 1;
            }

            this.updateAngle += factor * this.MaxSpeed * allMS;
            this.updateAngle = tempAngle = GetTempAngle();
        }
        // speedUpTime equals accelerateTime, so factor is 1 at the switch.
        if (this.allTime >= this.speedUpTime && curState == RollState.SpeedUp)
        {
            curState = RollState.SpeedDown;
            this.updateAngle = tempAngle = GetTempAngle();
            // Truncated step, e.g. 16 for a 16 ms frame.
            hightSpeed = (int)(factor * this.MaxSpeed * allMS);
            Log.Zero2("最大速度maxspeed:" + factor * this.MaxSpeed * allMS);
            this.allTime = 0f;
        }
        if (curState == RollState.SpeedDown)
        {
            // allTime was reset at the switch, so this factor ramps again from 0.
            factor = this.allTime / this.accelerateTime;
            float easeOutSpeed = 1;
            if (factor >= 1)
            {
                factor = 1;
                easeOutSpeed = 1;
            }
            else
            {
                // Step shrinks as hightSpeed - factor * MaxSpeed * dt, e.g. 16 - 16 * factor with
                // 16 ms frames, reaching the floor of 1 near factor 0.94.
                easeOutSpeed = this.hightSpeed - factor * this.MaxSpeed * allMS;
            }
            easeOutSpeed = easeOutSpeed <= 1 ? 1 : easeOutSpeed;
            // Once at 1 degree per frame the wheel creeps on until it lies within 2 degrees of
            // endAngle.
            this.updateAngle += easeOutSpeed;
            this.updateAngle = tempAngle = GetTempAngle();
            float subAngle = Mathf.Abs(tempAngle - endAngle);
            Log.Zero2("rollID = {0}@@subAngle:{1} = tempAngle:{2} - endAngle:{3}", rollID, subAngle, tempAngle, endAngle);

            if (easeOutSpeed <= 1 && subAngle <= 2) //旋转结束，发起抽奖请求
            {
                // Set to None first so following frames stop spinning and UpdateView may run
                // again.
                this.curState = RollState.None;
                if (Application.platform == RuntimePlatform.WindowsEditor && isTest)
                {
                    HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(2f, (timer) =>
                    {
                        StartTurnWheel();
                    });
                }
                else
                {
                    // Claims with the first activity's ConfigId; clearing the list makes Update
                    // return early until UpdateView loads it again.
                    HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward(mActivityInfos[0].ConfigId, 0);

                    Singleton<WindowManager>.Instance.Open<RewardTipsWindow>(mReward.ItemData);
                    mActivityInfos.Clear();
                }
     
               
                Log.Zero2("旋转结束转盘结果id={0},endAngle={1}", rollID, endAngle);
            }

        }
   
        // Runs on every non-idle frame, so the highlight follows the wheel.
        refreshItemState();
    }


    public void StartTurnWheel()
    {
        HotSingleton<RedDotManager>.Ins.SetRedDotValue(RedDotConst.RewardView504, false);

        if (Application.platform == RuntimePlatform.WindowsEditor && isTest)
        {
            rollID = rollID + 1;
            rollID = rollID >= RESULT_COUNT ? 0 : rollID;
        }
        else
        {
            // Only starts from End or None, so a second press while spinning does nothing.
            if ((curState != RollState.End && curState != RollState.None) || this.mActivityInfos == null)
            {
                return;
            }
            // updateAngle is not reset, so the new spin continues from where the wheel stands.
            this.allTime = 0;
            tempAngle = 0;

            rollID = GetRandomID();
            // The result comes from Ext1; a failed parse gives 0.
            int.TryParse(mActivityInfos[0].Ext1, out this.rollID);

            if (PathUtils.IsEditor)
            {
                Debug.Log("rollID: " + rollID);
            }

            // -1 means already taken and nothing spins; values outside -1 to 7 show a tip carrying
            // the value.
            if (rollID >= -1 && rollID <= 7)
            {
                if (rollID == -1)
                {
                    return;
                }

                mReward = this.mActivityInfos[0].RewardList[this.rollID];
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73039,rollID);
                return;
            }
        }

        // Target is the slot's centre angle, e.g. slot 3 gives 135.
        endAngle = ResultAngle(rollID);
        Log.Zero2("初始化转盘结果id={0},endAngle={1}", this.rollID, endAngle);
        onlineLotteryView.m_awardView.m_cnt_wheel_point.m_btn_click.enabled = false;
        curState = RollState.SpeedUp;
    }

    private float GetTempAngle()
    {
        // Keeps the angle in [0, 360) for the comparisons against slot and target angles.
        return this.updateAngle%360;
    }

    private int GetRandomID()
    {
        return Utils.Rnd(0, RESULT_COUNT);
    }

    public void CloseResultUI()
    {
        RestRollPanel();
        Log.Zero2("重置角度，关闭奖励界面");
    }

    /// <summary>
    /// Returns the wheel to angle 0 and the idle state.
    /// </summary>
    private void RestRollPanel()
    {
        this.updateAngle = 0;
        this.curState = RollState.None;
    }

    private float ResultAngle(int resultId)
    {
        // Slot index times 45, wrapped at 360, e.g. 7 gives 315 and 8 gives 0.
        return resultId * 45 % 360;
    }
}
