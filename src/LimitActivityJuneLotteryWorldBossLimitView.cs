/*
 * Runs a limited-time lottery tab with a ring of reward slots, milestone boxes unlocked by
 * accumulated progress, a progress bar, and single and ten-draw buttons. Show loads the reward
 * lists for a fallback pet id, then updateView(null) reads the activity record. That record's Ext3
 * can swap the lists to a world boss's limited pet, and its Ext1 lists the milestones already
 * claimed. A draw sends a request, and the server reply comes back through updateView with reward
 * IDs. Those are shown at once or revealed after a timer cycles a highlight over the slots, with
 * m_isLotterying and m_lotteryIdList carrying the draw between the reply, the timer, stopTimer and
 * Close.
 */
using System.Collections.Generic;
using FairyGUI;
using Zero;
using BrinoVex;
using Utils = ILGame.Utils;

public class LimitActivityJuneLotteryWorldBossLimitView : UIViewBase
{
    //UI对象
    UI_LimitActivity.UI_LimitActivityWindow m_limitActivityWindow;
    ///主界面窗口
    LimitActivityWindow m_mainWindow;
    //视图对象
    private UI_LimitActivity.UI_LimitActivityJuneLotteryWorldBossLimitView m_view;

    ILGame.ActivityInfo m_activityInfo;
    /// <summary>
    /// Draw rewards for the current pet; entry i fills slot i of the reward ring.
    /// </summary>
    List<ILGame.ConfigPetHuntRewardVO> m_configs;
    /// <summary>
    /// Milestone rewards in threshold order as read by judgeGears and updateBarShow; the last
    /// entry's number is the top of the bar.
    /// </summary>
    List<ILGame.ConfigPetHuntMilestoneRewardVO> m_rewards;
    Dictionary<int, UI_LimitActivity.UI_LotteryItem> m_lotteryList;

    /// <summary>
    /// Slot components in child order of m_reward; these indexes are what the timer highlights.
    /// </summary>
    UI_LimitActivity.UI_ItemBubble[] rewardComps;

    /// <summary>
    /// True from a reply that needs the reveal animation until stopTimer; while true both draw
    /// buttons are disabled.
    /// </summary>
    bool m_isLotterying;
    /// <summary>
    /// Reward IDs from the latest draw reply; cleared once their tips are shown so Close does not
    /// show them again.
    /// </summary>
    List<int> m_lotteryIdList;

    GTweener barTween;

    int m_petId = 999999;

    /// <summary>
    /// Milestone IDs parsed from Ext1 of the activity record, used to tell claimed boxes from
    /// claimable ones.
    /// </summary>
    private List<int> m_ids = new List<int>();

    int activityType = 64;

    FixedTimer m_lotteryTimer;
    float m_timeSpace = 0.1f;
    /// <summary>
    /// Slot currently lit by the timer, -1 when none, so the next tick can switch it off first.
    /// </summary>
    int m_selectIndex;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_mainWindow = getWindow<LimitActivityWindow>();
        m_limitActivityWindow = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        m_view = m_limitActivityWindow.m_LimitActivityJuneLotteryWorldBossLimitView;

        m_lotteryList = new Dictionary<int, UI_LimitActivity.UI_LotteryItem>();
    }

    void initView()
    {
        m_view.m_lotteryBtn.onClick.Clear();
        m_view.m_lotteryBtn.onClick.Add(onClickLottery);
        m_view.m_lotteryTenBtn.onClick.Clear();
        m_view.m_lotteryTenBtn.onClick.Add(onClickLotteryTen);
        m_lotteryList.Clear();

        initLotteryList(m_petId);
    }

    /// <summary>
    /// Reloads both lists for a pet and rebinds the ring; the boxes only redraw when
    /// refreshActivity sets numItems.
    /// </summary>
    void initLotteryList(int petId)
    {
        m_configs = ILGame.ConfigPetHuntRewardMgr.Ins.getListByPetID(petId);
        m_rewards = ILGame.ConfigPetHuntMilestoneRewardMgr.Ins.getListByPetID(petId);
        initReward();
        m_view.m_boxList.itemRenderer = boxRenderer;
    }
    void initReward()
    {
        rewardComps = new UI_LimitActivity.UI_ItemBubble[m_view.m_reward.numChildren];
        for (int i = 0; i < m_view.m_reward.numChildren; i++)
        {
            UI_LimitActivity.UI_ItemBubble item = m_view.m_reward.GetChildAt(i) as UI_LimitActivity.UI_ItemBubble;
            rewardComps[i] = item;
            // Slots past the end of m_configs keep their old content and log an error; with 16
            // slots and 14 configs, slots 14 and 15 log.
            if (i < m_configs.Count)
            {
                // Each slot shows only the first randomReward entry: [0][0] is the item ID used
                // for icon and quality, [0][1] the amount.
                ILGame.ConfigItemVO icon = ILGame.ConfigItemMgr.Ins.getVO(m_configs[i].randomReward[0][0]);
                FGUIUtils.ShowItemIcon(item.m_icon, icon.icon, ILGame.IconType.PropItem);
                item.m_quality.selectedIndex = icon.itemQuality;
                item.m_txtNum.text = m_configs[i].randomReward[0][1].ToString();
                item.data = m_configs[i];
                item.m_icon.onClick.Clear();
                item.m_icon.onClick.Add(() => { onItemIconClick(item); });
            }
            else
            {
                Log.ZeroError("转转乐的奖励不足16个,检查对应配置");
            }
        }
    }
    void boxRenderer(int index, GObject obj)
    {
        UI_LimitActivity.UI_LotteryBox1 item = obj as UI_LimitActivity.UI_LotteryBox1;
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        item.title = m_rewards[index].number.ToString();
        item.data = m_rewards[index];
        // Box art index is capped at 4, so boxes at index 5, 6 and so on share the look of index
        // 4.
        item.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        // State 1 when progress has reached the threshold and the ID is not in m_ids (claimable),
        // 2 when already claimed, 0 otherwise.
        if (!m_ids.Contains(m_rewards[index].ID) && process >= m_rewards[index].number)
        {
            item.m_effectCtrl.selectedIndex = 1;
        }
        else if ( m_ids.Contains(m_rewards[index].ID))
        {
            item.m_effectCtrl.selectedIndex = 2;
        }
        else
        {
            item.m_effectCtrl.selectedIndex = 0;
        }
        item.onClick.Add(showReward);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);

        // The first Show argument, when given, selects which activity record refreshActivity
        // reads.
        if (data != null && data.Length > 0)
            activityType = (int)data[0];
        // The three tabs share this view: each starts from the fallback pet's lists, not the last tab's world boss (Ext3).
        m_petId = 999999;
        initView();
        updateView(null);
    }


    public override void AddListener()
    {
        base.AddListener();

        // updateView receives the draw reply; bag and resource events refresh the count; activity
        // updates refresh progress with the bar tween.
        BrinoVex.EventDispatcher.AddEventListener<object>(BrinoVex.EventID.ACTIVITY_JUNE_LOTTERY_WORLDBOSS_LIMIT_UPDATE, updateView);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.BagList_Update, refreshBagData);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();

        BrinoVex.EventDispatcher.RemoveEventListener<object>(BrinoVex.EventID.ACTIVITY_JUNE_LOTTERY_WORLDBOSS_LIMIT_UPDATE, updateView);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.BagList_Update, refreshBagData);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, onAvtivityUpdate);
    }

    /// <summary>
    /// A null argument rebinds cost icons and refreshes activity, bar and bag count; any other
    /// argument is the draw reply.
    /// </summary>
    void updateView(object arg)
    {
        if (!m_view.visible)
        {
            return;
        }
        if (arg == null)
        {
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon1, ILGame.ConfigAllControlVO.activityPetCostOne[0], ILGame.IconType.PropItem);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, ILGame.ConfigAllControlVO.activityPetCostOne[0], ILGame.IconType.PropItem);

            m_view.m_itemIcon1.data = ILGame.ConfigAllControlVO.activityPetCostOne[0];
            m_view.m_itemIcon1.onClick.Add(m_mainWindow.resourceIconClick);

           m_view.m_itemIcon2.data = ILGame.ConfigAllControlVO.activityPetCostOne[0];
           m_view.m_itemIcon2.onClick.Add(m_mainWindow.resourceIconClick);
            

            m_view.m_oneNumber.text = "x" + ILGame.ConfigAllControlVO.activityPetCostOne[1];
            m_view.m_TenNumber.text = "x" + ILGame.ConfigAllControlVO.activityPetCostTen[1];
            m_isLotterying = false;

            // Passing false puts the bar straight at its value instead of tweening from the old
            // one.
            refreshActivity(false);
            refreshBagData();
            UpdateGetRewardInfo();
        }
        else
        {
            ProtoVO.AckWorldProgressLotteryLimit ack = arg as ProtoVO.AckWorldProgressLotteryLimit;
            m_lotteryIdList = new List<int>(ack.RewardIds);
            // Old highlights are cleared and m_selectIndex reset so the reveal starts with no slot
            // lit.
            clearSelected();
            m_selectIndex = -1;
            // With the skip-animation toggle on, tips show at once and the list is cleared without
            // starting the timer.
            if (m_view.m_toggleAni.selected)
            {
                for (int i = 0; i < m_lotteryIdList.Count; i++)
                {
                    int rewardId = m_lotteryIdList[i];
                    ILGame.ConfigPetHuntRewardVO rewardVO = ILGame.ConfigPetHuntRewardMgr.Ins.getVO(rewardId);
                    ILGame.TipsMgr.Ins.ShowRewardTips(rewardVO.randomReward);
                }
                m_lotteryIdList?.Clear();
            }
            else
            {
                m_isLotterying = true;
                refreshBtn();
                // A running timer is reused; the new m_lotteryIdList replaces the one it will
                // reveal.
                if (m_lotteryTimer == null)
                {
                    m_lotteryTimer = BrinoVex.HotSingleton<BrinoVex.ZeroTimerManager>.Ins.StartRepeatFixTimer(0, m_timeSpace, lotteryTimeDownCallBack);

                }
            }
        }
    }

    /// <summary>
    /// Opens the first acquisition route of the single-draw cost item; an item without routes does
    /// nothing.
    /// </summary>
    void GetKeyClick(EventContext context)
    {
        int itemId = ILGame.ConfigAllControlVO.activityPetCostOne[0];
        ILGame.ConfigItemVO itemVO = ILGame.ConfigItemMgr.Ins.getVO(itemId);
        if (itemVO.haveAccess != null && itemVO.haveAccess.Count > 0)
        {
            ILGame.ConfigHaveAccessVO accessVO = ILGame.ConfigHaveAccessMgr.Ins.getVO(itemVO.haveAccess[0]);
            FGUIUtils.SkipEvent(accessVO.eventValue1, accessVO.eventType, itemVO.diamondShopId);
        }
    }

    /// <summary>
    /// The tip is for the item in the slot's first reward entry, anchored to the slot.
    /// </summary>
    void onItemIconClick(UI_LimitActivity.UI_ItemBubble item)
    {
        var configPetHuntRewardVO = item.data as ILGame.ConfigPetHuntRewardVO;
        ILGame.TipsMgr.Ins.OpenPopup(configPetHuntRewardVO.randomReward[0][0], ILGame.PopupViewType.ItemTips, ILGame.TipsType.NormalItem, item);
    }

    void refreshBagData()
    {
        UpdateGetRewardInfo();
    }

    void onAvtivityUpdate()
    {
        refreshActivity(true);
    }

    /// <summary>
    /// Reads the activity record, switches the lists if Ext3 names a world boss, then updates
    /// progress text, claimed IDs, boxes, time text and bar in that order, since the boxes and the
    /// bar read m_ids and m_rewards.
    /// </summary>
    private void refreshActivity(bool needAnim = true)
    {
        if (!m_view.visible)
        {
            return;
        }
        m_activityInfo = ILGame.ActivityModel.Ins.GetActivityByType((ILGame.ActivityType)this.activityType);

        if (m_activityInfo != null)
        {
            int petId = 0;
            if (int.TryParse(m_activityInfo.Ext3, out petId))
            {
               // m_petId takes the parsed value even when it is zero or negative, and later draw
               // requests send it; only a positive ID with a world boss config reloads the lists.
               m_petId = petId;
                if (petId > 0)
                {
                    ILGame.ConfigWorldBossVO configPetHuntVO = ILGame.ConfigWorldBossMgr.Ins.getVO(petId);
                    if (configPetHuntVO != null)
                    {
                        initLotteryList(configPetHuntVO.limitedPetID);
                    }
                }
            }
        }
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        m_view.m_bar.m_num.text = process.ToString();
        // Empty or non-numeric parts are skipped: Ext1 "3,,7" gives m_ids [3, 7]; with no record
        // the list is empty.
        string[] ids = m_activityInfo != null ? m_activityInfo.Ext1.Split(',') : new string[0];
        m_ids.Clear();
        for (int i = 0; i < ids.Length; i++)
        {
            int intIs = 0;
            if (int.TryParse(ids[i], out intIs))
            {
                m_ids.Add(intIs);
            }
        }
        if (m_rewards != null)
        {
            // Setting numItems re-runs boxRenderer for every box.
            m_view.m_boxList.numItems = m_rewards.Count;
        }

        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime)).FlushVars();
        }

        updateBarShow(needAnim);
    }

    /// <summary>
    /// Maps progress to a bar counted in tenths, with the first milestone at 81 units and each
    /// later milestone one fixed step further, so uneven thresholds are drawn evenly spaced. For
    /// thresholds 100, 200, 300, 400 the max is 4000 and the step is (400-81)/3 ≈ 106.33.
    /// </summary>
    private void updateBarShow(bool needAnim)
    {
        if (m_rewards == null || m_rewards.Count <= 0)
        {
            return;
        }
        const double maxZeroPercent = 81.0;
        double maxNumber = m_rewards[m_rewards.Count - 1].number;
        double nextPerNumber = (maxNumber - maxZeroPercent) / (m_rewards.Count - 1);
        double barValue = 0;
        m_view.m_bar.max = maxNumber * 10;
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        // At or past the last threshold the bar is full.
        if (process >= maxNumber)
        {
            barValue = maxNumber;
        }
        else if (judgeGears(process) == 0)
        {
            // Below the first threshold the bar is linear: progress 50 gives 81/100*50 = 40.5,
            // shown as 405.
            barValue = maxZeroPercent / m_rewards[0].number * process;
        }
        else
        {
            // Between milestones the bar interpolates back from the upper one. With the same
            // thresholds, progress 150 is gear 1 with a change of 100, so 81 + 106.33 −
            // 106.33/100*50 ≈ 134.17, shown as about 1341.7; progress 200 lands on 187.33.
            int gear = judgeGears(process);
            int changeValue = m_rewards[gear].number - m_rewards[gear - 1].number;
            barValue = maxZeroPercent + gear * nextPerNumber + nextPerNumber / changeValue * (process - m_rewards[gear].number);
        }

        bool tweenAni = m_view.m_toggleAni.selected;
        double end = barValue * 10;
        // There is no tween when the caller asks for none or the skip-animation toggle is on.
        if (!needAnim || tweenAni)
        {
            m_view.m_bar.value = end;
            return;
        }
        // Kill(true) finishes the old tween first; the new one starts from whatever value the bar
        // then holds.
        if (barTween != null)
        {
            barTween.Kill(true);
            barTween = null;
        }
        double start = m_view.m_bar.value;
        barTween = GTween.ToDouble(start, end, 0.5f).OnUpdate(x =>
        {
            m_view.m_bar.value = x.value.d;
        })
            .OnComplete(() =>
            {
                m_view.m_bar.value = end;
            });
    }

    /// <summary>
    /// Returns the first milestone index whose threshold is at least num, or 0 when none is; with
    /// thresholds 100, 200, num 100 gives 0, 101 gives 1 and 250 gives 0.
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
    /// Runs every m_timeSpace seconds during a reveal.
    /// </summary>
    void lotteryTimeDownCallBack(FixedTimer timer)
    {
        // Ends the reveal when ticks times m_timeSpace leaves a float remainder of 0 by 4: it
        // lights each drawn slot, shows its tips and stops the timer.
        if ((timer.triggeredTimes * m_timeSpace) % 4f == 0f)
        {
            if (m_selectIndex >= 0 && rewardComps.Length > m_selectIndex)
            {
                rewardComps[m_selectIndex].m_select.selectedIndex = 0;
            }
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int index = m_lotteryIdList[i];
                // Reward IDs map to 1-based slots here: ID 3 lights rewardComps[2].
                index = index - 1;
                if (rewardComps.Length > index)
                {
                    rewardComps[index].m_select.selectedIndex = 1;
                }
                ILGame.ConfigPetHuntRewardVO rewardVO = ILGame.ConfigPetHuntRewardMgr.Ins.getVO(m_lotteryIdList[i]);
                ILGame.TipsMgr.Ins.ShowRewardTips(rewardVO.randomReward);
            }
            stopTimer();
        }
        else
        {
            if (m_selectIndex >= 0 && rewardComps.Length > m_selectIndex)
            {
                rewardComps[m_selectIndex].m_select.selectedIndex = 0;
            }
            // On every other tick the highlight jumps to a random slot.
            int index = Utils.Rnd(0, rewardComps.Length);
            if (rewardComps.Length > index)
            {
                rewardComps[index].m_select.selectedIndex = 1;
            }
            m_selectIndex = index;
        }
    }

    void clearSelected()
    {
        for (int i = 0; i < rewardComps.Length; i++)
        {
            rewardComps[i].m_select.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Also runs on Close with no timer, and then only resets the flag, buttons and list.
    /// </summary>
    void stopTimer()
    {
        m_lotteryTimer?.Stop();
        m_lotteryTimer = null;
        m_isLotterying = false;
        refreshBtn();
        m_lotteryIdList?.Clear();
    }

    /// <summary>
    /// A claimable box sends a claim request; any other box opens a list of its rewards.
    /// </summary>
    void showReward(EventContext obj)
    {
        var configRewardVO = (obj.sender as GObject).data as ILGame.ConfigPetHuntMilestoneRewardVO;
        if (configRewardVO != null)
        {
            int process = m_activityInfo != null ? m_activityInfo.Process : 0;
            if (!m_ids.Contains(configRewardVO.ID) && process >= configRewardVO.number)
            {
                ILGame.ProxyMgr.Ins.activityProxy.ReqActivityTakeReward(this.activityType, configRewardVO.ID);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(new object[] { configRewardVO.reward });
            }
        }
    }

    /// <summary>
    /// Sends a single draw for m_petId only if the bag holds the cost count of the cost item;
    /// otherwise it opens that item's acquisition route.
    /// </summary>
    void onClickLottery(EventContext context)
    {
        if (ILGame.BagModel.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.activityPetCostOne[0]) < ILGame.ConfigAllControlVO.activityPetCostOne[1])
        {
            GetKeyClick(null);
            return;
        }
        ILGame.ProxyMgr.Ins.activityProxy.ReqWorldProgressLotteryLimit(false, m_petId);
    }
    /// <summary>
    /// Same check against the ten-draw cost; true in the request marks the ten-draw.
    /// </summary>
    void onClickLotteryTen()
    {
        if (ILGame.BagModel.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.activityPetCostTen[0]) < ILGame.ConfigAllControlVO.activityPetCostTen[1])
        {
            GetKeyClick(null);
            return;
        }
        ILGame.ProxyMgr.Ins.activityProxy.ReqWorldProgressLotteryLimit(true, m_petId);
    }

    void refreshBtn()
    {
        m_view.m_lotteryBtn.enabled = !m_isLotterying;
        m_view.m_lotteryTenBtn.enabled = !m_isLotterying;
    }

    /// <summary>
    /// Shows the results of a reveal that is still in progress.
    /// </summary>
    void showLotteryRewardTips()
    {
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int rewardId = m_lotteryIdList[i];
                ILGame.ConfigPetHuntRewardVO rewardVO = ILGame.ConfigPetHuntRewardMgr.Ins.getVO(rewardId);
                ILGame.TipsMgr.Ins.ShowRewardTips(rewardVO.randomReward);
            }
        }
    }



    public override void Close()
    {
        base.Close();
        // Must run before stopTimer, which clears m_isLotterying and m_lotteryIdList, so closing
        // mid-reveal still shows the rewards.
        showLotteryRewardTips();
        stopTimer();
    }

    /// <summary>
    /// The icon and click bindings run before the visibility check; only the count text waits for a
    /// visible view.
    /// </summary>
    void UpdateGetRewardInfo()
    {
        FGUIUtils.ShowItemIconById(m_view.m_cnt_get_reward.m_itemIcon, ILGame.ConfigAllControlVO.DragonBoatFestivalOne[0], ILGame.IconType.PropItem);
        m_view.m_cnt_get_reward.m_itemIcon.data = ILGame.ConfigAllControlVO.DragonBoatFestivalOne[0];
        m_view.m_cnt_get_reward.m_itemIcon.onClick.Add(m_mainWindow.resourceIconClick);
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Clear();
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Add(GetKeyClick);
        if (!m_view.visible)
        {
            return;
        }
        long num = ILGame.BagModel.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.DragonBoatFestivalOne[0]);
        m_view.m_cnt_get_reward.m_number.text = num.ToString();
    }
}
