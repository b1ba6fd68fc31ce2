/*
 * Runs a lottery panel with a ring of reward bubbles, single and ten-draw buttons, a list of
 * milestone boxes and a progress bar. Init wires the buttons and loads the reward configs. Show,
 * and the activity's own update event, both go through updateView: a null argument redraws costs,
 * progress and item counts, while a server lottery reply either shows the results at once or
 * starts a fixed timer that flashes random bubbles and then highlights the won ones. The timer,
 * m_isLotterying and m_lotteryIdList are shared by updateView, the timer callback, stopTimer and
 * Close.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Zero;
using BrinoVex;
using ILGame;
using ProtoVO;
using UI_LimitActivity;

public class LimitActivityJuneLotteryWorldBossView : UIViewBase
{
    /// <summary>
    /// IDs of milestone rewards already claimed, parsed from the activity's Ext1 on each
    /// refreshActivity; boxRenderer and showReward use it to tell claimable, claimed and locked
    /// boxes apart.
    /// </summary>
    private List<int> m_ids = new List<int>();

    #region Fields

    // 主界面
    LimitActivityWindow m_mainWindow;
    // 窗口界面
    private UI_LimitActivityWindow m_limitActivityWindow;
    // 当前界面
    UI_LimitActivityJuneLotteryWorldBossView m_view;
    // 配置数据
    ActivityInfo m_activityInfo;
    // 奖励配置
    List<ConfigPetHuntRewardVO> m_configs;
    // 进度奖励配置
    List<ConfigPetHuntMilestoneRewardVO> m_rewards;
    // 转转乐组件(字典, 方便更新数据)
    Dictionary<int, UI_LotteryItem> m_lotteryList;
    // 转转乐组件
    UI_ItemBubble[] rewardComps;
    // 是否正在转转乐
    bool m_isLotterying;
    // 转转乐后的id队列
    List<int> m_lotteryIdList;
    // 动画间隔时间
    float m_timeSpace = 0.1f;
    GTweener barTween;
    FixedTimer m_lotteryTimer;

    /// <summary>
    /// Index of the bubble the spin last highlighted; -1 means none, so the timer callback skips
    /// clearing it.
    /// </summary>
    private int m_selectIndex = 0;

    #endregion

    #region 生命周期

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_limitActivityWindow = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_limitActivityWindow.m_LimitActivityJuneLotteryWorldBossView;
        initView();
    }

    #endregion
    
    #region 初始化部分
    
    private void initView()
    {
        m_view.m_lotteryBtn.onClick.Add(onClickLottery);
        m_view.m_lotteryTenBtn.onClick.Add(onClickLotteryTen);

        m_lotteryList = new Dictionary<int, UI_LotteryItem>();
        // Loads configs for pet ID 999999 so the ring and box list have data before
        // refreshActivity can swap in the pet ID from the live activity.
        initLotteryList(999999);
    }
    
    #region 转转乐
    
    private void initLotteryList(int petId)
    {
        m_configs = ConfigPetHuntRewardMgr.Ins.getListByPetID(petId);
        m_rewards = ConfigPetHuntMilestoneRewardMgr.Ins.getListByPetID(petId);
        initReward();
        // 宝箱列表设置渲染函数
        m_view.m_boxList.itemRenderer = boxRenderer;
    }

    private void initReward()
    {
        // The array is sized by the child count of the reward container, not by the config count,
        // so bubbles beyond the configs stay in the array with no data.
        rewardComps = new UI_ItemBubble[m_view.m_reward.numChildren];
        for (int i = 0; i < m_view.m_reward.numChildren; i++)
        {
            UI_ItemBubble item = m_view.m_reward.GetChildAt(i) as UI_ItemBubble;
            rewardComps[i] = item;

            if (i < m_configs.Count)
            {
                ConfigItemVO configItemVO =
                    ConfigItemMgr.Ins.getVO(m_configs[i].randomReward[0][0]);
                FGUIUtils.ShowItemIcon(item.m_icon, configItemVO.icon, IconType.PropItem);
                item.m_quality.selectedIndex = configItemVO.itemQuality;
                item.m_txtNum.text = m_configs[i].randomReward[0][1].ToString();
                item.data = m_configs[i];
                // Clearing first keeps repeated initLotteryList calls from each stacking another
                // click handler on the same icon.
                item.m_icon.onClick.Clear();
                item.m_icon.onClick.Add(() => { onItemIconClick(item); });
            }
            else
            {
                Log.ZeroError("转转乐的奖励不足16个,检查对应配置");
            }
        }
    }

    private void boxRenderer(int index, GObject obj)
    {
        UI_LotteryBox1 item = obj as UI_LotteryBox1;
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        item.title = m_rewards[index].number.ToString();
        item.data = m_rewards[index];
        // Box style caps at 4, so boxes at index 5 and later all share the fifth style.
        item.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        // A milestone not yet claimed whose threshold the progress has reached is shown as
        // claimable (1); a claimed one is shown as 2, and anything else stays locked (0).
        if (!m_ids.Contains(m_rewards[index].ID) && process >= m_rewards[index].number)
        {
            item.m_effectCtrl.selectedIndex = 1;
        }
        else if (m_ids.Contains(m_rewards[index].ID))
        {
            item.m_effectCtrl.selectedIndex = 2;
        }
        else
        {
            item.m_effectCtrl.selectedIndex = 0;
        }

        item.onClick.Add(showReward);
    }

    #endregion
    
    #endregion
    
    #region 监听函数

    public override void Show(params object[] data)
    {
        base.Show(data);
        updateView(null);
    }

    #region 刷新数据
    
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<object>(EventID.ACTIVITY_JUNE_LOTTERY_WORLDBOSS_UPDATE, updateView);
        // 资源更新
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        // 背包数据更新，目前资源存放在背包里
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBagData);
        // 获取奖励更新事件
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<object>(EventID.ACTIVITY_JUNE_LOTTERY_WORLDBOSS_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }

    private void updateView(object arg)
    {
        if (!m_view.visible)
            return;
        // Null means a full refresh from Show; any other argument is treated as the server's
        // lottery reply.
        if (arg == null)
        {
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon1, ConfigAllControlVO.activityPetCostOne[0], IconType.PropItem);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, ConfigAllControlVO.activityPetCostOne[0], IconType.PropItem);
            m_view.m_itemIcon1.data = ConfigAllControlVO.activityPetCostOne[0];
            m_view.m_itemIcon1.onClick.Add(this.m_mainWindow.resourceIconClick);
            m_view.m_itemIcon2.data = ConfigAllControlVO.activityPetCostOne[0];
            m_view.m_itemIcon2.onClick.Add(this.m_mainWindow.resourceIconClick);
            m_view.m_oneNumber.text = "x" + ConfigAllControlVO.activityPetCostOne[1].ToString();
            m_view.m_TenNumber.text = "x" + ConfigAllControlVO.activityPetCostTen[1].ToString();
            m_isLotterying = false;
            refreshActivity(false);
            refreshBagData();

            UpdateGetRewardInfo();
        }
        else
        {
            AckWorldProgressLottery ack = arg as AckWorldProgressLottery;
            m_lotteryIdList = new List<int>(ack.RewardIds);
            clearSelected();
            m_selectIndex = -1;
            // With the skip-animation toggle on, each won reward's tips are shown straight away
            // and no timer starts, so the buttons never get disabled.
            if (m_view.m_toggleAni.selected)
            {
                for (int i = 0; i < m_lotteryIdList.Count; i++)
                {
                    var proVo = ConfigPetHuntRewardMgr.Ins.getVO(m_lotteryIdList[i]);
                    TipsMgr.Ins.ShowRewardTips(proVo.randomReward);
                }
                m_lotteryIdList?.Clear();
                return;
            }

            // The buttons are disabled until stopTimer runs; the null check stops a second reply
            // from starting a second timer while one is already ticking.
            m_isLotterying = true;
            refreshBtn();
            if (m_lotteryTimer == null)
                m_lotteryTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, m_timeSpace, lotteryTimeDownCallBack);
        }
    }

    private void GetKeyClick(EventContext context)
    {
        int itemid = ConfigAllControlVO.activityPetCostOne[0];
        var vo = ConfigItemMgr.Ins.getVO(itemid);
        // Jumps through the first acquisition route of the single-draw cost item; items with no
        // route do nothing.
        if (vo.haveAccess != null && vo.haveAccess.Count > 0)
        {
            var accessVO = ConfigHaveAccessMgr.Ins.getVO(vo.haveAccess[0]);
            FGUIUtils.SkipEvent(accessVO.eventValue1, accessVO.eventType, vo.diamondShopId);
        }
    }

    #endregion
    
    #region 事件处理

    private void onItemIconClick(UI_ItemBubble item)
    {
        TipsMgr.Ins.OpenPopup((((GObject) item).data as ConfigPetHuntRewardVO).randomReward[0][0],
            PopupViewType.ItemTips, TipsType.NormalItem, item);
    }

    private void refreshBagData()
    {
        UpdateGetRewardInfo();
    }

    private void onAvtivityUpdate()
    {
        refreshActivity();
    }

    private void refreshActivity(bool needAnim = true)
    {
        if (!m_view.visible)
            return;

        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.JuneLotteryWorldBoss);

        //刷新初始化转转乐数据
        if (m_activityInfo != null)
        {
            int confID = 0;
            // Ext3 holds a world boss config ID; when it parses to a positive ID with a config,
            // the ring and milestones are rebuilt for that config's pet.
            if (int.TryParse(m_activityInfo.Ext3, out confID) && confID > 0)
            {
                var configVO = ConfigWorldBossMgr.Ins.getVO(confID);
                if (configVO != null)
                {
                    initLotteryList(configVO.activityPetID);
                }
            }
        }

        //刷新进度条
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        m_view.m_bar.m_num.text = process.ToString();

        // Ext1 is a comma-separated list of claimed milestone IDs; entries that fail to parse are
        // dropped.
        var proIds = m_activityInfo != null ? m_activityInfo.Ext1.Split(new char[] { ',' }) : new string[0];
        m_ids.Clear();
        for (int i = 0; i < proIds.Length; i++)
        {
            int id = 0;
            if (int.TryParse(proIds[i], out id))
            {
                m_ids.Add(id);
            }
        }

        // configs循环次数
        m_view.m_boxList.numItems = m_rewards.Count;

        if (m_activityInfo != null)
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true))
                .FlushVars();

        updateBarShow(needAnim);
    }

    /// <summary>
    /// Maps progress onto a piecewise bar: from 0 to the first milestone fills 0 to 81, and each
    /// later milestone gap gets an equal share of what is left. With thresholds 100/200/300,
    /// afterStep = (300-81)/2 = 109.5. Progress 50 gives 81/100*50 = 40.5. Progress 150 picks gear
    /// 1 and gives 81 + 109.5 + 109.5/100*(150-200) = 135.75. Progress 300 or more gives 300. The
    /// bar's max and value are both scaled by 10.
    /// </summary>
    private void updateBarShow(bool needAnim)
    {
        // 进度条显示的分界线
        double showSeparate = 81;
        // 最大值
        double maxValue = m_rewards[m_rewards.Count - 1].number;
        // 超过分界线后每档进度所占长度
        double afterStep = (maxValue - showSeparate) / (m_rewards.Count - 1);
        // 实际结果
        double result = 0;
        m_view.m_bar.max = maxValue * 10;

        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        if (process >= maxValue)
        {
            result = maxValue;
        }
        else if (judgeGears(process) == 0)
        {
            result = showSeparate / (m_rewards[0].number) * process;
        }
        else
        {
            int i = judgeGears(process);
            result = showSeparate + i * afterStep +
                     afterStep / (m_rewards[i].number - m_rewards[i - 1].number) * (process - m_rewards[i].number);
        }

        bool ani = m_view.m_toggleAni.selected;
        var end = result * 10;
        // The bar jumps straight to the value on the first refresh or when the skip-animation
        // toggle is on; otherwise it tweens over 0.5 seconds from where it stands.
        if (!needAnim | ani)
        {
            m_view.m_bar.value = end;
        }
        else
        {
            if (barTween != null)
            {
                // Killing with complete=true runs the old tween's OnComplete, so the bar first
                // snaps to that tween's target before the new tween reads its start.
                barTween.Kill(true);
                barTween = null;
            }

            var start = m_view.m_bar.value;
            barTween = GTween.ToDouble(start, end, 0.5f).OnUpdate((tweener) => { m_view.m_bar.value = tweener.value.d; })
                .OnComplete(() => { m_view.m_bar.value = end; });
        }
    }

    /// <summary>
    /// Returns the first milestone whose threshold is at least num. It returns 0 both for progress
    /// within the first gap and when nothing matches, though updateBarShow handles the second case
    /// before calling it.
    /// </summary>
    private int judgeGears(int num)
    {
        for (int i = 0; i < m_rewards.Count; i++)
        {
            if (m_rewards[i].number >= num)
            {
                return i;
            }
        }

        return 0;
    }
    
    /// <summary>
    /// 转转乐循环处理
    /// </summary>
    /// <param name="timer"></param>
    private void lotteryTimeDownCallBack(FixedTimer timer)
    {
        // Settles when triggeredTimes times the interval comes out as an exact multiple of 4 in
        // float arithmetic; every other tick moves the highlight to a random bubble.
        if ((timer.triggeredTimes * m_timeSpace) % 4 == 0)
        {
            //图标弹出结算
            if (m_selectIndex >= 0 && rewardComps.Length > m_selectIndex)
            {
                rewardComps[m_selectIndex].m_select.selectedIndex = 0;
            }

            for (int j = 0; j < m_lotteryIdList.Count; j++)
            {
                int index = m_lotteryIdList[j];
                // Won reward IDs are 1-based positions in the ring, so ID 1 highlights bubble 0;
                // only the upper bound is checked.
                index--; //抽中的ID需要回退回actionlist中的下标
                if (rewardComps.Length > index)
                {
                    rewardComps[index].m_select.selectedIndex = 1;
                }

                var proVo = ConfigPetHuntRewardMgr.Ins.getVO(m_lotteryIdList[j]);
                TipsMgr.Ins.ShowRewardTips(proVo.randomReward);
            }

            // All won bubbles stay highlighted after the stop; clearSelected resets them when the
            // next reply arrives.
            stopTimer();
        }
        else
        {
            if (m_selectIndex >= 0 && rewardComps.Length > m_selectIndex)
            {
                rewardComps[m_selectIndex].m_select.selectedIndex = 0;
            }

            // The bounds check below skips the highlight if Rnd returns an index equal to the
            // length.
            int index = Utils.Rnd(0, rewardComps.Length);
            if (rewardComps.Length > index)
            {
                rewardComps[index].m_select.selectedIndex = 1;
            }

            m_selectIndex = index;
        }
    }

    private void clearSelected()
    {
        for (int i = 0; i < rewardComps.Length; i++)
        {
            rewardComps[i].m_select.selectedIndex = 0;
        }
    }

    /// <summary>
    /// 转转乐状态重置
    /// </summary>
    private void stopTimer()
    {
        // Nulling the timer lets updateView start a fresh one for the next draw.
        if (m_lotteryTimer != null)
        {
            m_lotteryTimer.Stop();
            m_lotteryTimer = null;
        }

        m_isLotterying = false;
        refreshBtn();
        m_lotteryIdList?.Clear();
    }

    private void showReward(EventContext obj)
    {
        ConfigPetHuntMilestoneRewardVO data = (obj.sender as GObject).data as ConfigPetHuntMilestoneRewardVO;
        if (data != null)
        {
            int process = m_activityInfo != null ? m_activityInfo.Process : 0;
            // Uses the same claimable test as boxRenderer: a claimable box sends a claim request,
            // and any other box opens a preview of its rewards.
            if (!m_ids.Contains(data.ID) && process >= data.number)
            {
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int) ActivityType.JuneLotteryWorldBoss, data.ID);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(new object[] { data.reward });
            }
        }
    }

    /// <summary>
    /// 单抽
    /// </summary>
    /// <param name="context"></param>
    private void onClickLottery(EventContext context)
    {
        // If the bag holds too few cost items, the player is sent to the acquisition route instead
        // of a request being sent.
        if (BagModel.Ins.GetBagItemCount(ConfigAllControlVO.activityPetCostOne[0]) < ConfigAllControlVO.activityPetCostOne[1])
        {
            GetKeyClick(null);
            return;
        }

        ProxyMgr.Ins.activityProxy.ReqWorldProgressLottery(false);
    }

    /// <summary>
    /// 十连抽
    /// </summary>
    private void onClickLotteryTen()
    {
        // The ten-draw checks its own cost entry, though GetKeyClick still routes through the
        // single-draw item.
        if (BagModel.Ins.GetBagItemCount(ConfigAllControlVO.activityPetCostTen[0]) < ConfigAllControlVO.activityPetCostTen[1])
        {
            GetKeyClick(null);
            return;
        }

        ProxyMgr.Ins.activityProxy.ReqWorldProgressLottery(true);
    }

    /// <summary>
    /// 刷新按钮状态
    /// </summary>
    private void refreshBtn()
    {
        m_view.m_lotteryBtn.enabled = !m_isLotterying;
        m_view.m_lotteryTenBtn.enabled = !m_isLotterying;
    }

    #endregion
    
    /// <summary>
    /// 转转乐时关闭界面弹奖励窗口
    /// </summary>
    private void showLotteryRewardTips()
    {
        // Closing mid-spin would otherwise drop the results unseen, so every won reward's tips are
        // shown here.
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int index = m_lotteryIdList[i];
                var proVo = ConfigPetHuntRewardMgr.Ins.getVO(index);
                TipsMgr.Ins.ShowRewardTips(proVo.randomReward);
            }
        }
    }

    #endregion

    public override void Close()
    {
        base.Close();
        // This must run before stopTimer, which clears m_isLotterying and m_lotteryIdList.
        showLotteryRewardTips();
        stopTimer();
    }

    private void UpdateGetRewardInfo()
    {
        // The icon and its handlers are bound even while the view is hidden; only the count waits
        // for visibility.
        FGUIUtils.ShowItemIconById(m_view.m_cnt_get_reward.m_itemIcon, ConfigAllControlVO.DragonBoatFestivalOne[0],
            IconType.PropItem);
        m_view.m_cnt_get_reward.m_itemIcon.data = ConfigAllControlVO.DragonBoatFestivalOne[0];
        m_view.m_cnt_get_reward.m_itemIcon.onClick.Add(this.m_mainWindow.resourceIconClick);
        // m_getKeyTxt is cleared before its handler is added, so repeated calls leave one handler
        // on it.
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Clear();
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Add(GetKeyClick);
        if (!m_view.visible) return;
        long count = BagModel.Ins.GetBagItemCount(ConfigAllControlVO.DragonBoatFestivalOne[0]);
        m_view.m_cnt_get_reward.m_number.text = count.ToString();
    }
}
