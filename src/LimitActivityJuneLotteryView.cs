/*
 * Runs a lottery page: single and ten-draw spins that cost a key item, a wheel of reward slots,
 * and a progress bar with milestone boxes that can be claimed. Show calls updateView with null to
 * set up icons, counts, activity progress and the bar. A draw reply comes back through
 * ACTIVITY_JUNE_LOTTERY_UPDATE as the result object. It is then shown at once, or played as a
 * timed spin that highlights random slots before marking the drawn ones. Activity, bag and
 * resource events redraw progress, milestone boxes and the key count. Closing shows any results a
 * running spin has not yet shown and stops the timer.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using ProtoVO;
using BrinoVex;
using FairyGUI;
using Zero;
using ILGame;

public class LimitActivityJuneLotteryView : UIViewBase
{
    UI_LimitActivity.UI_LimitActivityWindow m_limitActivityWindow;
    LimitActivityWindow m_mainWindow;
    UI_LimitActivity.UI_LimitActivityJuneLotteryView m_view;

    ActivityInfo m_activityInfo; //当前活动数据
    /// <summary>
    /// IDs of milestone rewards already claimed, parsed from the activity's Ext1 text.
    /// </summary>
    List<int> m_ids = new List<int>();

    List<ConfigDragonFestVO> m_configs; // 转转乐

    List<ConfigDragonFestContinuouVO> m_rewards; // 连续奖励
    Dictionary<int, UI_LimitActivity.UI_LotteryItem> m_lotteryList; // 抽奖列表

    /// <summary>
    /// Wheel slots in child order; slot i shows m_configs[i], and draw id n highlights slot n - 1.
    /// </summary>
    UI_LimitActivity.UI_ItemBubble[] rewardComps;
    /// <summary>
    /// True while a spin plays; it disables both draw buttons and tells Close that results are
    /// still unshown.
    /// </summary>
    private bool m_isLotterying;
    /// <summary>
    /// Reward ids from the latest draw reply; cleared once they are shown.
    /// </summary>
    List<int> m_lotteryIdList;

    GTweener barTween;

    /// <summary>
    /// Spin timer, ticking every m_timeSpace seconds; null when no spin is running.
    /// </summary>
    private FixedTimer m_lotteryTimer;
    private float m_timeSpace = 0.1f;
    /// <summary>
    /// Slot currently highlighted by the spin, or -1 when none is.
    /// </summary>
    private int m_selectIndex;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_limitActivityWindow = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        m_view = m_limitActivityWindow.m_LimitActivityJuneLotteryView;
        initView();
    }

    private void initView()
    {
        m_view.m_lotteryBtn.onClick.Add(onClickLottery);
        m_view.m_lotteryTenBtn.onClick.Add(onClickLotteryTen);

        m_configs = ConfigDragonFestMgr.Ins.GetItemList();
        m_rewards = ConfigDragonFestContinuouMgr.Ins.GetItemList();

        initReward();

        m_view.m_boxList.itemRenderer = boxRenderer;
        m_lotteryList = new Dictionary<int, UI_LimitActivity.UI_LotteryItem>();
    }

    private void initReward()
    {
        // One component per child of the reward container, whether or not a config exists for it.
        rewardComps = new UI_LimitActivity.UI_ItemBubble[m_view.m_reward.numChildren];

        for (int i = 0; i < m_view.m_reward.numChildren; i ++)
        {
            var item = m_view.m_reward.GetChildAt(i) as UI_LimitActivity.UI_ItemBubble;
            rewardComps[i] = item;
            if (i < m_configs.Count)
            {
                // 道具
                var itemVo = ConfigItemMgr.Ins.getVO(m_configs[i].randomReward[0][0]);
                FGUIUtils.ShowItemIcon(item.m_icon, itemVo.icon, IconType.PropItem);
                item.m_quality.selectedIndex = itemVo.itemQuality;
                item.m_txtNum.text = m_configs[i].randomReward[0][1].ToString();
                // 奖励id
                item.data = m_configs[i];
                // item is declared inside the loop, so each click handler captures its own slot.
                item.m_icon.onClick.Add(()=> 
                {
                    onItemIconClick(item);
                });
            }
            else
            {
                // Children beyond the config count get no data, icon or click handler.
                Log.ZeroError("转转乐的奖励不足16个,检查对应配置");
            }
        }
        
    }

    private void boxRenderer(int index, GObject obj)
    {
        var box = obj as UI_LimitActivity.UI_LotteryBox1;
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        box.title = m_rewards[index].number.ToString();
        box.data = m_rewards[index];

        // Box style follows the index but stops at 4, so boxes 4, 5 and 6 all use style 4.
        box.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        // Effect 1 marks a box that is reached but not yet claimed, 2 a claimed box, and 0 one
        // that is not reached.
        if (!m_ids.Contains(m_rewards[index].ID) && process >= m_rewards[index].number)
        {
            box.m_effectCtrl.selectedIndex = 1;
        }
        else if (m_ids.Contains(m_rewards[index].ID))
        {
            box.m_effectCtrl.selectedIndex = 2;
        }
        else
        {
            box.m_effectCtrl.selectedIndex = 0;
        }
        box.onClick.Add(showReward);
    }

    public override void Show(params object[] data) 
    {
        base.Show(data);
        updateView(null);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<object>(EventID.ACTIVITY_JUNE_LOTTERY_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBagData);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<object>(EventID.ACTIVITY_JUNE_LOTTERY_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }

    private void updateView(object arg)
    {
        if (!m_view.visible) return;

        // A null argument is the initial setup from Show; any other argument is a draw result.
        if (arg == null)
        {
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon1, ConfigAllControlVO.DragonBoatFestivalOne[0], IconType.PropItem);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, ConfigAllControlVO.DragonBoatFestivalOne[0], IconType.PropItem);
            m_view.m_itemIcon1.data = ConfigAllControlVO.DragonBoatFestivalOne[0];
            m_view.m_itemIcon1.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_itemIcon2.data = ConfigAllControlVO.DragonBoatFestivalOne[0];
            m_view.m_itemIcon2.onClick.Add(m_mainWindow.resourceIconClick);

            // Both draw costs come from index [1] of their config arrays, while index [0] is the
            // key item id.
            m_view.m_oneNumber.text = string.Format("x{0}", ConfigAllControlVO.DragonBoatFestivalOne[1]);
            m_view.m_TenNumber.text = string.Format("x{0}", ConfigAllControlVO.DragonBoatFestivalTen[1]);

            // Setup resets the spin flag; refreshActivity(false) sets the bar without a tween.
            m_isLotterying = false;
            refreshActivity(false);
            refreshBagData();

            UpdateGetRewardInfo();
        }
        else
        {
            var data = arg as AckDragonFest;
            // Copies the reply's ids so the spin and the tips work on a list this view owns.
            m_lotteryIdList = new List<int>(data.RewardIds);

            // Clears highlights left by the previous spin before showing the new result.
            clearSelected();
            m_selectIndex = -1;
            // With the toggle selected the spin is skipped and each drawn reward's tips appear at
            // once.
            if ( m_view.m_toggleAni.selected )
            {
                for (int i = 0; i < m_lotteryIdList.Count; i++)
                {
                    var reward = ConfigDragonFestMgr.Ins.getVO(m_lotteryIdList[i]);
                    TipsMgr.Ins.ShowRewardTips(reward.randomReward);
                }

                m_lotteryIdList?.Clear();
            }
            else
            {
                // The buttons are disabled before the timer starts, so no new draw can start
                // during the spin.
                m_isLotterying = true;
                refreshBtn();

                // An already running timer is kept rather than started a second time.
                if (m_lotteryTimer == null)
                {
                    m_lotteryTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, m_timeSpace, lotteryTimeDownCallBack);
                }
            }
        }
    }

    private void UpdateGetRewardInfo()
    {
        FGUIUtils.ShowItemIconById(m_view.m_cnt_get_reward.m_itemIcon, ConfigAllControlVO.DragonBoatFestivalOne[0], IconType.PropItem);
        m_view.m_cnt_get_reward.m_itemIcon.data = ConfigAllControlVO.DragonBoatFestivalOne[0];
        m_view.m_cnt_get_reward.m_itemIcon.onClick.Add(m_mainWindow.resourceIconClick);

        // Clearing before adding keeps a single handler however often this refresh runs.
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Clear();
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Add(GetKeyClick);

        // Icons and handlers are set even when hidden; only the count needs the page to be
        // visible.
        if (! m_view.visible)
        {
            return;
        }
        //获取并设置兑换券数量
        var itemCount = BagModel.Ins.GetBagItemCount(ConfigAllControlVO.DragonBoatFestivalOne[0]);
        m_view.m_cnt_get_reward.m_number.text = itemCount.ToString();
    }

    /// <summary>
    /// 点击充值按钮
    /// </summary>
    void GetKeyClick(EventContext context)
    {
        var itemID = ConfigAllControlVO.DragonBoatFestivalOne[0];//钥匙ID
        var vo = ConfigItemMgr.Ins.getVO(itemID);
        // Only the first access route is used; with none configured the click does nothing.
        if (vo.haveAccess!=null && vo.haveAccess.Count>0)
        {
            var haveAccess = ConfigHaveAccessMgr.Ins.getVO(vo.haveAccess[0]);
            FGUIUtils.SkipEvent(haveAccess.eventValue1, haveAccess.eventType, vo.diamondShopId);
        }
    }

    private void onItemIconClick(UI_LimitActivity.UI_ItemBubble item)
    {
        TipsMgr.Ins.OpenPopup((item.data as ConfigDragonFestVO).randomReward[0][0], PopupViewType.ItemTips, TipsType.NormalItem, item);    //通过id获取到道具的信息
    }

    private void refreshBagData()
    {
        if (!m_view.visible) return;

        //刷新钥匙数量
        UpdateGetRewardInfo();
    }

    private void onAvtivityUpdate()
    {
        refreshActivity(true);
    }

    #region ---------- view update ----------

    private void refreshActivity(bool needAnim = true)
    {
        if (!m_view.visible) return;

        // Updates the activity info first; the box renderer and the bar read it afterwards.
        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.JuneLottery);
        #region ---------- progress ----------
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        m_view.m_bar.m_num.text = process.ToString();
        #endregion

        #region ---------- reward ----------
        // Ext1 holds comma-separated claimed ids; for example "3,x,5" gives [3, 5], since parts
        // that do not parse are skipped. With no activity the list is empty.
        string[] ids = m_activityInfo != null ? m_activityInfo.Ext1.Split(',') : new string[] { };
        m_ids.Clear();
        for (int i = 0; i < ids.Length; i++)
        {
            int id;
            if (int.TryParse(ids[i], out id))
            {
                m_ids.Add(id);
            }
        }

        // Re-sets the box count so every box is drawn again against the new progress and claimed
        // ids.
        m_view.m_boxList.numItems = m_rewards.Count;
        #endregion

        #region ---------- time ----------
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime)).FlushVars();
        }
        #endregion

        updateBarShow(needAnim);
    }
    #endregion

    #region ---------- bar  ----------
    /// <summary>
    /// Maps progress onto a bar where the first milestone sits at 81 and each later milestone is
    /// eachCell further on. Between milestones the bar interpolates linearly. For example,
    /// milestones 10, 20 and 100 give eachCell (100 - 81) / 2 = 9.5. Progress 15 falls in gear 1
    /// and gives 81 + 9.5 + 9.5 / 10 × (15 - 20) = 85.75, stored as 857.5.
    /// </summary>
    private void updateBarShow(bool needAnim)
    {
        double barMinVal = 81; // bar最小刻度
        double barMaxVal = m_rewards[m_rewards.Count - 1].number; // bar最大刻度
        double eachCell = (barMaxVal - barMinVal) / (m_rewards.Count - 1); // 单位bar占有刻度个数
        double process = 0;
        m_view.m_bar.max = barMaxVal * 10; // 由于远程加载的bar控件是int类型，进度条值扩大10倍，避免顶掉小数部分
        int current = m_activityInfo != null ? m_activityInfo.Process : 0;

        if (current >= barMaxVal)
        {
            process = barMaxVal;
        }
        else
        {
            // Below the first milestone, progress scales linearly from 0 up to 81.
            if (judgeGears(current) == 0)
            {
                process = barMinVal / m_rewards[0].number * current;
            }
            else
            {
                var index = judgeGears(current);
                int gears = m_rewards[index].number - m_rewards[index - 1].number;
                // current is at most m_rewards[index].number, so the last term is zero or
                // negative; this is an interpolation back from that gear's point toward the
                // previous one.
                process = barMinVal + index * eachCell +
                          eachCell / gears * (current - m_rewards[index].number);
            }
        }

        bool needAni = m_view.m_toggleAni.selected;
        // Without animation, or with the toggle selected, the bar jumps straight to the value.
        if (!needAnim || needAni)
        {
            double end1 = process * 10;
            m_view.m_bar.value = end1;
            return;
        }
        if (barTween != null)
        {
            // Kill(true) completes the old tween first, so the new tween starts from that tween's
            // end value.
            barTween.Kill(true);
            barTween = null;
        }
        double start = m_view.m_bar.value;//上次的值
        double end = process * 10;
        barTween = GTween.ToDouble(start, end, 0.5f).OnUpdate(arg =>
        {
            m_view.m_bar.value = arg.value.d;
        }).OnComplete(() =>
        {
            m_view.m_bar.value = end;
        });

    }

    /// <summary>
    /// Returns the first milestone index whose number is at least num. The 0 fallback is not
    /// reached from updateBarShow, which handles progress at or above the last milestone
    /// separately.
    /// </summary>
    private int judgeGears(int num)
    {
        for (int i = 0; i < m_rewards.Count; i++)
        {
            if (m_rewards[i].number >= num) return i;
        }
        return 0;
    }
    #endregion

    /// <summary>
    /// 转转乐的计时器回调
    /// </summary>
    /// <param name="timer"></param>
    private void lotteryTimeDownCallBack(FixedTimer timer)
    {
        // Each tick is m_timeSpace seconds; the result shows when the elapsed product is a
        // multiple of 4, for example 40 ticks of 0.1. Every other tick moves the highlight.
        if (timer.triggeredTimes*m_timeSpace%4 == 0) //最后阶段，显示结果
        {
            //清理之前的选中
            if (m_selectIndex>=0 && rewardComps.Length>m_selectIndex)
            {
                rewardComps[m_selectIndex].m_select.selectedIndex = 0;
            }

            // 处理选中的奖励物品
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int rewardId = m_lotteryIdList[i];
                // Draw ids start at 1, so id 1 highlights slot 0.
                rewardId--;
                if (rewardComps.Length>rewardId)
                {
                    rewardComps[rewardId].m_select.selectedIndex = 1;
                }


                var reward = ConfigDragonFestMgr.Ins.getVO(m_lotteryIdList[i]);
                TipsMgr.Ins.ShowRewardTips(reward.randomReward);
            }

            // Stopping clears m_lotteryIdList, so the results are read before this call.
            stopTimer();
            return;
        }

        // 显示选中的几个
        if (m_selectIndex >= 0 && rewardComps.Length > m_selectIndex)
        {
            rewardComps[m_selectIndex].m_select.selectedIndex = 0;
        }

        // 转到其他的
        int nextIndex = Utils.Rnd(0, rewardComps.Length);
        if (rewardComps.Length>nextIndex)
        {
            rewardComps[nextIndex].m_select.selectedIndex = 1;
        }

        m_selectIndex = nextIndex;

    }

    private void clearSelected()
    {
        for (int i = 0; i < rewardComps.Length; i++)
        {
            rewardComps[i].m_select.selectedIndex = 0;
        }
    }

    private void stopTimer()
    {
        // Also re-enables the buttons and drops pending ids, so Close can call it after the tips
        // or with no spin running.
        m_lotteryTimer?.Stop();
        m_lotteryTimer = null;

        m_isLotterying = false;
        refreshBtn();

        m_lotteryIdList?.Clear();
    }

    private void showReward(EventContext obj)
    {
        var data = (obj.sender as GObject).data as ConfigDragonFestContinuouVO;
        if (data != null)
        {
            int process = m_activityInfo != null ? m_activityInfo.Process : 0;
            // A reached, unclaimed box sends a claim request; any other box opens a preview of its
            // rewards.
            if (!m_ids.Contains((data.ID)) && process >= data.number)
            {
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.JuneLottery, data.ID);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(data.reward);
            }
        }
    }

    /// <summary>
    /// 单抽按钮事件
    /// </summary>
    private void onClickLottery(EventContext context)
    {
        // 消道具
        if (BagModel.Ins.GetBagItemCount(ConfigAllControlVO.DragonBoatFestivalOne[0]) < ConfigAllControlVO.DragonBoatFestivalOne[1])
        {
            // Without enough keys the draw is not sent and the key's access route opens instead.
            GetKeyClick(null);
            return;
        }

        ProxyMgr.Ins.activityProxy.ReqDragonFest(false);
    }

    /// <summary>
    /// 十连转按钮事件
    /// </summary>
    private void onClickLotteryTen()
    {
        // 消道具
        if (BagModel.Ins.GetBagItemCount(ConfigAllControlVO.DragonBoatFestivalTen[0]) < ConfigAllControlVO.DragonBoatFestivalTen[1])
        {
            GetKeyClick(null);
            return;
        }

        // The ten-draw checks its own item and count from DragonBoatFestivalTen before requesting.
        ProxyMgr.Ins.activityProxy.ReqDragonFest(true);
    }

    private void refreshBtn()
    {
        m_view.m_lotteryBtn.enabled = !m_isLotterying;
        m_view.m_lotteryTenBtn.enabled = !m_isLotterying;
    }

    // 关闭面板或者点击跳过  跳过动画播放 直接显示抽奖结果
    private void showLotteryRewardTips()
    {
        // Only a spin still running has results that were not shown; otherwise the list is already
        // empty.
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int rewardId = m_lotteryIdList[i];
                var reward = ConfigDragonFestMgr.Ins.getVO(rewardId);
                TipsMgr.Ins.ShowRewardTips(reward.randomReward);
            }
        }
    }

    public override void Close()
    {
        base.Close();
        // Tips must come before stopTimer, which clears the ids and the spinning flag.
        showLotteryRewardTips();
        stopTimer();
    }
}
