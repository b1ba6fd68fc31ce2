/*
 * Drives a lottery wheel panel made of three parts: a grid of prize cells built from the
 * around-config list, a row of milestone boxes built from the guarantee list, and a points bottle.
 * Show calls updateView(null), which does a full refresh of the key icons, the activity progress,
 * the bag counts and the grid. A spin click first checks the key count, then sends a request. The
 * rotate-ack event calls updateView again with the reward IDs. Those rewards either show as tips
 * at once or are revealed after a repeating timer hops a highlight across the cells. m_lotteryList
 * (filled by itemRenderer) and m_ids (filled by refreshActivity) are shared by the renderers, the
 * timer and the click handlers.
 */
using System.Collections.Generic;
using Zero;
using BrinoVex;
using Utils = ILGame.Utils;

public class LimitActivityLotteryTwoView : UIViewBase
{
    private UI_LimitActivity.UI_LimitActivityWindow m_limitActivityWindow;
    private LimitActivityWindow m_mainWindow;
    private UI_LimitActivity.UI_LimitActivityLotteryTwoView m_view;
    private ILGame.ActivityInfo m_activityInfo;
    /// <summary>
    /// One entry per grid cell; the list index is the cell index used by itemRenderer and
    /// m_lotteryList.
    /// </summary>
    private List<ILGame.ConfigEquipAroundVO> m_configs;
    /// <summary>
    /// One entry per milestone box; updateBarShow and judgeGears read it as if its number values
    /// rise with the index.
    /// </summary>
    private List<ILGame.ConfigEquipGuaranteeVO> m_rewards;
    private List<UI_LimitActivity.UI_LotteryBox> m_boxs;
    
    /// <summary>
    /// IDs of milestone boxes already claimed, parsed from the activity's Ext1 string in
    /// refreshActivity.
    /// </summary>
    private List<int> m_ids = new List<int>();
    //重复item
    private Dictionary<int, UI_LimitActivity.UI_LotteryItem> m_lotteryList;
    //抽奖状态
    private bool m_isLotterying;
    //抽奖ID
    private List<int> m_lotteryIdList;
    /// <summary>
    /// Non-null only while the spin animation runs; stopTimer sets it back to null.
    /// </summary>
    private FixedTimer m_lotteryTimer;
    /// <summary>
    /// Grid index of the currently highlighted cell, or -1 when no cell is highlighted.
    /// </summary>
    private int m_selectIndex;
    /// <summary>
    /// Timer interval in seconds; it is also multiplied by the tick count to decide when the spin
    /// stops.
    /// </summary>
    private float m_timeSpace = 0.1f;
    public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_limitActivityWindow = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        m_view = m_limitActivityWindow.m_LimitActivityLotteryTwoView;
        initView();
    }
    private void initView()
    {
        m_view.m_lotteryBtn.onClick.Add(onClickLottery);
        m_view.m_lotteryTenBtn.onClick.Add(onClickLotteryTen);

        m_view.m_lotteryBottleButton.onClick.Add(lotteryBottleButtonClikc);

        m_configs = ILGame.ConfigEquipAroundMgr.Ins.getList();
        m_rewards = ILGame.ConfigEquipGuaranteeMgr.Ins.getList();

        m_view.m_itemList.itemRenderer = itemRenderer;
        m_view.m_boxList.itemRenderer = boxRenderer;

        m_lotteryList = new Dictionary<int, UI_LimitActivity.UI_LotteryItem>();

        m_view.m_txt_tips.text = FGUIUtils.GetStringByLangID(730285);
    }

    private void boxRenderer(int index, FairyGUI.GObject obj)
    {
        var box = (UI_LimitActivity.UI_LotteryBox)obj;
        // Without activity data the progress counts as 0, so no box is claimable.
        var progress = m_activityInfo != null ? m_activityInfo.Process : 0;

        box.title = m_rewards[index].number.ToString();
        box.data = m_rewards[index];
        // Quality style is capped at 4, so boxes 5, 6 and so on all use style 4.
        box.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        // Effect states: 1 means the progress is reached but the box is unclaimed, 2 means
        // claimed, and 0 means still locked.
        if (!m_ids.Contains(m_rewards[index].ID) && progress >= m_rewards[index].number)
            box.m_effectCtrl.selectedIndex = 1;
        else if (m_ids.Contains(m_rewards[index].ID))
            box.m_effectCtrl.selectedIndex = 2;
        else
            box.m_effectCtrl.selectedIndex = 0;
        box.onClick.Add(showReward);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // A null argument selects the full-refresh branch of updateView rather than the
        // spin-result branch.
        updateView(null);
    }

    public override void AddListener()
    {
        base.AddListener();
        BrinoVex.EventDispatcher.AddEventListener<ProtoVO.AckNewRotate>(BrinoVex.EventID.ACTIVITY_LOTTERYNew_UPDATE, updateView);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.BagList_Update, refreshBagData);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener<ProtoVO.AckNewRotate>(BrinoVex.EventID.ACTIVITY_LOTTERYNew_UPDATE, updateView);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.BagList_Update, refreshBagData);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
    }

    private void updateView(ProtoVO.AckNewRotate obj)
    {
        // While the view is hidden, both refreshes and spin results are ignored.
        if (!m_view.visible)
            return;

        if (obj == null)
        {
            // EquipPlayAroundKeyOne[0] is the key item ID; index 1 of KeyOne and of KeyTen is the
            // key count one spin or ten spins cost.
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon1, ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0], ILGame.IconType.PropItem);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0], ILGame.IconType.PropItem);
            m_view.m_itemIcon1.data = ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0];
            m_view.m_itemIcon1.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_itemIcon2.data = ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0];
            m_view.m_itemIcon2.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_oneNumber.text = "x" + ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[1].ToString();
            m_view.m_TenNumber.text = "x" + ILGame.ConfigAllControlVO.EquipPlayAroundKeyTen[1].ToString();
            m_isLotterying = false;
            refreshActivity();
            refreshBagData();
            UpdateGetRewardInfo();
            // Setting numItems makes FairyGUI call itemRenderer for each cell, and that is what
            // fills m_lotteryList.
            m_view.m_itemList.numItems = m_configs.Count;
        }
        else
        {
            // Copies the reward IDs, so clearing this list later leaves the ack's own list
            // untouched.
            m_lotteryIdList = new List<int>(obj.RewardIds);
            clearSelected();                // 去除选择

            m_selectIndex = -1;
            // With the skip-animation toggle on, the rewards are shown as tips at once and no
            // timer starts.
            if (m_view.m_toggleAni.selected == true)
            {
                for (int i = 0; i < m_lotteryIdList.Count; i++)
                {
                    var v = ILGame.ConfigEquipAroundMgr.Ins.getVO(m_lotteryIdList[i]);
                    ILGame.TipsMgr.Ins.ShowRewardTips(v.randomReward);
                }
                m_lotteryIdList?.Clear();
            }
            else
            {
                m_isLotterying = true;
                refreshBtn();
                // If a timer is already running, the new IDs replace m_lotteryIdList and that
                // timer reveals them.
                if (m_lotteryTimer == null)
                {
                    // Delay 0 and period m_timeSpace, so the highlight starts moving right away.
                    m_lotteryTimer = BrinoVex.HotSingleton<BrinoVex.ZeroTimerManager>.Ins.StartRepeatFixTimer(0, m_timeSpace, lotteryTimeDownCallBack);
                }
            }
        }
    }

    private void GetKeyClick(FairyGUI.EventContext context)
    {
        int keyId = ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0];
        ILGame.ConfigItemVO item = ILGame.ConfigItemMgr.Ins.getVO(keyId);
        // Jumps to the first configured source for the key item; nothing happens when the item has
        // no sources.
        if (item.haveAccess != null && item.haveAccess.Count > 0)
        {
            ILGame.ConfigHaveAccessVO access = ILGame.ConfigHaveAccessMgr.Ins.getVO(item.haveAccess[0]);
            //使用配置arg直接打开商城
            FGUIUtils.SkipEvent(access.eventValue1, access.eventType, item.diamondShopId);
        }
    }

    private void refreshBagData()
    {
        UpdateGetRewardInfo();
        updateRotatePrizePoint();
    }
    //轮盘
    private void updateRotatePrizePoint()
    {
        var itemCount = ILGame.BagModel.Ins.GetBagItemCount(ILGame.ConfigDefinitionVO.EquipPrizePoint);
        // EquipRotatePrize[0] is the point threshold that fills the bottle, and [1] is the item
        // named in the tip text.
        m_view.m_lotteryBottleButton.m_progressBar.max = ILGame.ConfigAllControlVO.EquipRotatePrize[0];
        m_view.m_lotteryBottleButton.m_progressBar.value = itemCount;
        m_view.m_tipsText.text = FGUIUtils.FormatStringByLangID(77242, ILGame.ConfigAllControlVO.EquipRotatePrize[0].ToString(),
            FGUIUtils.GetItemName(ILGame.ConfigAllControlVO.EquipRotatePrize[1]));
        m_view.m_lotteryBottleButton.title = itemCount.ToString();
    }
    //请求轮盘奖励
    private void lotteryBottleButtonClikc()
    {
        // Point rewards cannot be claimed while a spin is animating.
        if (!m_isLotterying)
        {
            ILGame.ProxyMgr.Ins.activityProxy.ReqNewRotatePointAward();
        }
    }

    private void refreshActivity()
    {
        if (!m_view.visible)
            return;

        m_activityInfo = ILGame.ActivityModel.Ins.GetActivityByType(ILGame.ActivityType.TurnLotteryNew);

        var progress = m_activityInfo != null ? m_activityInfo.Process : 0;

        m_view.m_bar.m_num.text = progress.ToString();

        // Ext1 is split on commas and pieces that are not numbers are skipped, so "3,5," yields
        // [3, 5].
        string[] strId = m_activityInfo != null ? m_activityInfo.Ext1.Split(',') : new string[0];
        m_ids.Clear();
        for (int i = 0; i < strId.Length; i++)
        {
            int result;
            if (int.TryParse(strId[i], out result))
            {
                m_ids.Add(result);
            }
        }

        // Re-rendering the boxes applies the new progress and claimed IDs to their effect states.
        m_view.m_boxList.numItems = m_rewards.Count;
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
        }

        updateBarShow();
    }

    private void updateBarShow()
    {
        // The bar is piecewise: the first 81 units cover 0 up to rewards[0].number, and each later
        // gap between milestones gets an equal chunk of the rest.
        double from = 81;
        double to = m_rewards[m_rewards.Count - 1].number;
        double chunk = (to - from) / (m_rewards.Count - 1);

        double len = 0;
        m_view.m_bar.max = to;
        int num = m_activityInfo != null ? m_activityInfo.Process : 0;
        if (num >= to)
        {
            len = to;
        }
        else if (judgeGears(num) == 0)
        {
            // For numbers [50,100,200] and progress 30: judgeGears gives 0, so len = 81/50*30 =
            // 48.6.
            len = from / m_rewards[0].number * num;
        }
        else
        {
            int results = judgeGears(num);
            int results1 = m_rewards[results].number - m_rewards[results - 1].number;
            // For numbers [50,100,200] and progress 150: results=2, chunk=(200-81)/2=59.5,
            // results1=100, so len = 81 + 119 + 0.595*(150-200) = 170.25.
            len = from + results * chunk + chunk / results1 * (num - m_rewards[results].number);
        }
        m_view.m_bar.value = len;
    }

    /// <summary>
    /// Returns the first milestone index whose number is at least num; the fallback 0 is only
    /// reached when num exceeds every milestone, and updateBarShow handles that case before
    /// calling.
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

    private void lotteryTimeDownCallBack(FixedTimer timer)
    {
        //指针
        if ((timer.triggeredTimes * m_timeSpace) % 4f == 0)
        {
            if (m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
                m_lotteryList[m_selectIndex].m_selects.selectedIndex = 0;

            //停止
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int index = m_lotteryIdList[i];
                // Reward IDs map to cells one-based: ID 1 lights cell 0.
                index--;
                if (m_lotteryList.Count > index)
                    m_lotteryList[index].m_selects.selectedIndex = 1;

                // Each reward's tip is shown as its cell is lit, and then stopTimer ends the spin.
                var v = ILGame.ConfigEquipAroundMgr.Ins.getVO(m_lotteryIdList[i]);
                ILGame.TipsMgr.Ins.ShowRewardTips(v.randomReward);
            }

            stopTimer();
        }
        else
        {
            if (m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
                m_lotteryList[m_selectIndex].m_selects.selectedIndex = 0;

            // Picks a random cell to highlight; the guard below skips highlighting when the index
            // is outside the recorded cells.
            var id = Utils.Rnd(0, m_lotteryList.Count);
            if (m_lotteryList.Count > id)
                m_lotteryList[id].m_selects.selectedIndex = 1;

            m_selectIndex = id;
        }
    }

    private void clearSelected()
    {
        for (int i = 0; i < m_lotteryList.Count; i++)
        {
            m_lotteryList[i].m_selects.selectedIndex = 0;
        }
    }

    //关闭定时器
    private void stopTimer()
    {
        // Stopping also re-enables the spin buttons and drops any pending reward IDs.
        m_lotteryTimer?.Stop();
        m_lotteryTimer = null;

        m_isLotterying = false;
        refreshBtn();
        m_lotteryIdList?.Clear();
    }

    private void itemRenderer(int index, FairyGUI.GObject cell)
    {
        var item = (UI_LimitActivity.UI_LotteryItem)cell;
        if (m_configs.Count > index)
        {
            // Builds the cell icon from the first pair in randomReward, passing element 0 and
            // element 1 of that pair.
            var itemData = new ILGame.CommonConfigItemData().Creation(m_configs[index].randomReward[0][0], 0, m_configs[index].randomReward[0][1]);
            m_mainWindow.setItemData(item.m_item, itemData);

            // Records the rendered cell under its index so the timer and clearSelected can toggle
            // its highlight.
            m_lotteryList[index] = item;
        }
    }

    private void showReward(FairyGUI.EventContext obj)
    {
        var info = obj.sender.data as ILGame.ConfigEquipGuaranteeVO;
        if (info != null)
        {
            var progress = m_activityInfo != null ? m_activityInfo.Process : 0;
            // Same claimable test as effect state 1 in boxRenderer: a claimable box is claimed,
            // any other box opens a preview of its reward list.
            if (!m_ids.Contains(info.ID) && progress >= info.number)
                ILGame.ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ILGame.ActivityType.TurnLotteryNew, info.ID);
            else
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(info.reward);
        }
    }

    private void onClickLottery(FairyGUI.EventContext context)
    {
        // Not enough keys for one spin routes to the key's source instead of sending a request.
        if (ILGame.BagModel.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0]) < ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[1])
        {
            GetKeyClick(null);
            return;
        }
        ILGame.ProxyMgr.Ins.activityProxy.ReqNewRotate();
    }

    private void onClickLotteryTen()
    {
        // The ten-spin check uses the KeyOne item ID but the KeyTen count.
        if (ILGame.BagModel.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0]) < ILGame.ConfigAllControlVO.EquipPlayAroundKeyTen[1])
        {
            GetKeyClick(null);
            return;
        }
        ILGame.ProxyMgr.Ins.activityProxy.ReqNewRotate(true);
    }

    private void refreshBtn()
    {
        m_view.m_lotteryBtn.enabled = !m_isLotterying;
        m_view.m_lotteryTenBtn.enabled = !m_isLotterying;
    }

    private void showLotteryRewardTips()
    {
        // Rewards are still pending only while a spin animates; once revealed, stopTimer has
        // already cleared the list.
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int index = m_lotteryIdList[i];
                ILGame.ConfigEquipAroundVO c = ILGame.ConfigEquipAroundMgr.Ins.getVO(index);
                ILGame.TipsMgr.Ins.ShowRewardTips(c.randomReward);
            }
        }
    }

    public override void Close()
    {
        base.Close();
        // Shown before stopTimer, because stopTimer clears m_lotteryIdList and resets
        // m_isLotterying.
        showLotteryRewardTips();
        stopTimer();
    }
    private void UpdateGetRewardInfo()
    {
        FGUIUtils.ShowItemIconById(m_view.m_cnt_get_reward.m_itemIcon, ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0], ILGame.IconType.PropItem);
        m_view.m_cnt_get_reward.m_itemIcon.data = ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0];
        m_view.m_cnt_get_reward.m_itemIcon.onClick.Add(m_mainWindow.resourceIconClick);
        // Clearing before adding keeps a single GetKeyClick handler across repeated refreshes.
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Clear();
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Add(GetKeyClick);

        // The icon setup runs even when hidden; only the displayed key count waits for visibility.
        if (!m_view.visible)
            return;

        long num = ILGame.BagModel.Ins.GetBagItemCount(ILGame.ConfigAllControlVO.EquipPlayAroundKeyOne[0]);
        m_view.m_cnt_get_reward.m_number.text = num.ToString();
    }
}
