/*
 * Drives a spin-the-wheel lottery panel: renders prize cells and milestone boxes from config
 * lists, shows key costs and point totals from the bag, and sends spin and claim requests to the
 * activity proxy. Show calls updateView with null for a full refresh. A server AckRotate result
 * then either shows reward tips at once or starts a repeating timer that hops a highlight across
 * cells until a stop tick marks the real prizes. m_isLotterying links the timer, the button states
 * and Close, and is cleared only through stopTimer or a full refresh.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using Zero;
using BrinoVex;

public class LimitActivityLotteryView : UIViewBase
{
    /// <summary>
    /// Generated window component; m_view is taken from it in Init, so it must be set before
    /// initView runs.
    /// </summary>
    private UI_LimitActivity.UI_LimitActivityWindow m_limitActivityWindow;
    private LimitActivityWindow m_mainWindow;

    private UI_LimitActivity.UI_LimitActivityLotteryView m_view;
    private ActivityInfo m_activityInfo;
    private List<ConfigPlayAroundVO> m_configs;
    private List<ConfigGuaranteeVO> m_rewards;

    private List<UI_LimitActivity.UI_LotteryBox> m_boxs;

    /// <summary>
    /// Milestone IDs parsed from the activity's Ext1 string; a box whose ID is here is drawn as
    /// already taken.
    /// </summary>
    private List<int> m_ids = new List<int>();

    /// <summary>
    /// Prize cells keyed by list index, filled by itemRenderer; the timer highlights cells by
    /// looking them up here.
    /// </summary>
    private Dictionary<int, UI_LimitActivity.UI_LotteryItem> m_lotteryList;
    private bool m_isLotterying;
    /// <summary>
    /// Prize config IDs from the latest spin result; cleared once their tips have been shown.
    /// </summary>
    private List<int> m_lotteryIdList;
    private FixedTimer m_lotteryTimer;
    /// <summary>
    /// Seconds between timer ticks; the stop test in lotteryTimeDownCallBack also multiplies by it.
    /// </summary>
    private float m_timeSpace = 0.1f;
    /// <summary>
    /// Currently highlighted cell; -1 means none, so the first tick has nothing to reset.
    /// </summary>
    private int m_selectIndex = 0;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_limitActivityWindow = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        m_view = m_limitActivityWindow.m_LimitActivityLotteryView;
        initView();
    }

    private void initView()
    {
        m_view.m_lotteryBtn.onClick.Add(onClickLottery);
        m_view.m_lotteryTenBtn.onClick.Add(onClickLotteryTen);
        m_view.m_lotteryBottleButton.onClick.Add(lotteryBottleButtonClikc);
        m_configs = HotSingleton<ConfigPlayAroundMgr>.Ins.getList();

        m_rewards = HotSingleton<ConfigGuaranteeMgr>.Ins.getList();
        m_view.m_itemList.itemRenderer = itemRenderer;
        m_view.m_boxList.itemRenderer = boxRenderer;
        m_lotteryList = new Dictionary<int, UI_LimitActivity.UI_LotteryItem>();

        m_view.m_txt_tips.text = FGUIUtils.GetStringByLangID(730285);
        m_view.m_awardItemIcon.onClick.Add(m_mainWindow.resourceIconClick);
    }

    /// <summary>
    /// Box state: 1 when progress has reached the box's number and its ID is not yet in m_ids, 2
    /// when the ID is in m_ids, otherwise 0. The quality controller caps at 4, so boxes from index
    /// 4 onward share the last look.
    /// </summary>
    private void boxRenderer(int index, GObject obj)
    {
        UI_LimitActivity.UI_LotteryBox item = obj as UI_LimitActivity.UI_LotteryBox;
        var process = m_activityInfo != null ? m_activityInfo.Process : 0;
        item.title = m_rewards[index].number.ToString();
        item.data = m_rewards[index];
        item.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;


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

    /// <summary>
    /// A null argument selects the full refresh branch of updateView rather than spin handling.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        updateView(null);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<ProtoVO.AckRotate>(EventID.ACTIVITY_LOTTERY_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBagData);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<ProtoVO.AckRotate>(EventID.ACTIVITY_LOTTERY_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
    }

    /// <summary>
    /// A null obj rebuilds the static parts (key icons, costs, activity, bag counts, prize list). A
    /// non-null obj is a spin result: with the animation toggle on, tips are shown at once;
    /// otherwise buttons lock and a timer starts if none is running.
    /// </summary>
    private void updateView(ProtoVO.AckRotate obj)
    {
        if (!m_view.visible)
        {
            return;
        }

        if (obj == null)
        {
            // PlayAroundKeyOne holds the key item ID at [0] and the one-spin cost at [1];
            // PlayAroundKeyTen[1] is the ten-spin cost.
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon1, ConfigAllControlVO.PlayAroundKeyOne[0]);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, ConfigAllControlVO.PlayAroundKeyOne[0]);

            m_view.m_itemIcon1.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_itemIcon1.data = ConfigAllControlVO.PlayAroundKeyOne[0];

            m_view.m_itemIcon2.data = ConfigAllControlVO.PlayAroundKeyOne[0];
            m_view.m_itemIcon2.onClick.Add(m_mainWindow.resourceIconClick);

            m_view.m_oneNumber.text = "x" + ConfigAllControlVO.PlayAroundKeyOne[1].ToString();
            m_view.m_TenNumber.text = "x" + ConfigAllControlVO.PlayAroundKeyTen[1].ToString();


            // Any animation still marked as running is treated as finished on a full refresh.
            m_isLotterying = false;
            refreshActivity();
            refreshBagData();
            UpdateGetRewardInfo();
            m_view.m_itemList.numItems = m_configs.Count;
        }
        else
        {
            // A copy is taken so that clearing m_lotteryIdList later leaves the message's list
            // alone.
            m_lotteryIdList =new List<int>( obj.RewardIds);
            clearSelected();
            m_selectIndex = -1;
            if (m_view.m_toggleAni.selected)
            {
                for (int i = 0; i < m_lotteryIdList.Count; i++)
                {
                    var config = HotSingleton<ConfigPlayAroundMgr>.Ins.getVO(m_lotteryIdList[i]);
                    HotSingleton<TipsMgr>.Ins.ShowRewardTips(config.randomReward);
                }

                m_lotteryIdList?.Clear();
            }
            else
            {
                m_isLotterying = true;
                refreshBtn();
                if (m_lotteryTimer == null)
                {
                    m_lotteryTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, m_timeSpace, lotteryTimeDownCallBack);
                }
            }
        }
    }
    /// <summary>
    /// Opens the first acquisition route configured for the key item; it does nothing when the item
    /// has no access entries.
    /// </summary>
    private void  GetKeyClick(EventContext context)
    {
       var keyid= ConfigAllControlVO.PlayAroundKeyOne[0];
        var ve= HotSingleton<ConfigItemMgr>.Ins.getVO(keyid);
        if (ve.haveAccess != null&&ve.haveAccess.Count>0)
        {
            var vo = HotSingleton<ConfigHaveAccessMgr>.Ins.getVO(ve.haveAccess[0]);
            FGUIUtils.SkipEvent(vo.eventValue1, vo.eventType, ve.diamondShopId);
        }
     
    }
    /// <summary>
    /// Runs on resource and bag events, so key counts and the point bar follow inventory changes.
    /// </summary>
    private void refreshBagData()
    {
        UpdateGetRewardInfo();
        updateRotatePrizePoint();
    }

    //更新摇奖积分
    private void updateRotatePrizePoint()
    {
        // RotatePrize[0] is the points needed for the bottle award and [1] is that award's item
        // ID.
        var count = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.RotatePrizePoint);

        m_view.m_lotteryBottleButton.m_progressBar.max = ConfigAllControlVO.RotatePrize[0];
        m_view.m_lotteryBottleButton.m_progressBar.value = count;
        m_view.m_tipsText.text = FGUIUtils.FormatStringByLangID(77224,
            new object[]
            {
                ConfigAllControlVO.RotatePrize[0].ToString(),
                FGUIUtils.GetItemName(ConfigAllControlVO.RotatePrize[1], false)
            });

        FGUIUtils.ShowItemIconById(m_view.m_awardItemIcon, ConfigAllControlVO.RotatePrize[1]);
        m_view.m_awardItemIcon.data = ConfigAllControlVO.RotatePrize[1];

        m_view.m_lotteryBottleButton.title = count.ToString();
    }

    /// <summary>
    /// A point-award request is blocked while the spin animation runs.
    /// </summary>
    private void lotteryBottleButtonClikc()
    {
        if (!m_isLotterying)
        {
           HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRotatePointAward();
        }
    }

    private void refreshActivity()
    {
        if (!m_view.visible)
        {
            return;
        }
        m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.TurnLottery);

        int process = m_activityInfo != null ? m_activityInfo.Process : 0;

        m_view.m_bar.m_num.text = process.ToString();
        // Ext1 is read as a comma-separated ID list; entries that fail int.TryParse are skipped,
        // and no activity gives an empty list.
        var ids = m_activityInfo != null ? m_activityInfo.Ext1.Split(',') : new string[]{ };
        m_ids.Clear();
        for (int i = 0; i < ids.Length; i++)
        {
            int id;
            if (int.TryParse(ids[i], out id))
            {
                m_ids.Add(id);
            }
        }

        // Setting numItems re-runs boxRenderer, so m_ids and m_activityInfo must be updated first.
        m_view.m_boxList.numItems = m_rewards.Count;
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime)).FlushVars();
        }

        updateBarShow();
    }

    /// <summary>
    /// Maps progress onto a bar whose max is the last milestone number. The first box takes a fixed
    /// 81 units and each later gap gets an equal share. Example with milestones 100/200/300: space
    /// = (300-81)/2 = 109.5. Progress 50 gives gear 0 and 81/100*50 = 40.5. Progress 150 gives gear
    /// 1, f = 100, and 81 + 109.5 + 109.5/100*(150-200) = 135.75.
    /// </summary>
    private void updateBarShow()
    {

        //转盘占进度条位置
        double boxW = 81;
        double lastBox = m_rewards[m_rewards.Count - 1].number;
        double space = (lastBox - boxW) / (m_rewards.Count - 1);


        //需要装换的等级;
        double num = 0;

        m_view.m_bar.max = lastBox;
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        if (process >= lastBox)
        {
            num = lastBox;
        }
        else if (judgeGears(process) == 0)
        {
            num = (boxW / m_rewards[0].number) * process;
        }
        else
        {
            int a = judgeGears(process);
            int f = m_rewards[a].number - m_rewards[a - 1].number;
            num = boxW + a * space + space / f * (process - m_rewards[a].number);
        }

        m_view.m_bar.value = num;
    }

    /// <summary>
    /// Returns the index of the first milestone whose number is at least num. It falls back to 0
    /// when none qualifies, but callers only reach it when num is below the last milestone.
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
    /// Each tick either hops the highlight to a random cell or, when triggeredTimes times
    /// m_timeSpace is an exact multiple of 4, shows the real result. Result IDs are 1-based, so ID
    /// 3 highlights the cell at index 2. After that the tick shows the tips and stops the timer.
    /// </summary>
    private void lotteryTimeDownCallBack(FixedTimer timer)
    {
        if (timer.triggeredTimes * m_timeSpace % 4f == 0)
        {
            //重置一下选择框
            if (m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
            {
                m_lotteryList[m_selectIndex].m_selects.selectedIndex = 0;
            }

            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int index = m_lotteryIdList[i];
                index--;
                if (m_lotteryList.Count > index)
                {
                    m_lotteryList[index].m_selects.selectedIndex = 1;
                }

                var config = HotSingleton<ConfigPlayAroundMgr>.Ins.getVO(m_lotteryIdList[i]);
                HotSingleton<TipsMgr>.Ins.ShowRewardTips(config.randomReward);
            }
            // stopTimer also unlocks the buttons and empties m_lotteryIdList, so the tips must be
            // shown before this call.
            stopTimer();
        }
        else
        {
            if (m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
            {
                m_lotteryList[m_selectIndex].m_selects.selectedIndex = 0;
            }
            // The random cell is only for show and has no link to the server result.
            int index = Utils.Rnd(0, m_lotteryList.Count);
            if (m_lotteryList.Count > index)
            {
                m_lotteryList[index].m_selects.selectedIndex = 1;
            }
            m_selectIndex = index;
        }
    }

    //清除选中状态
    private void clearSelected()
    {
        for (int i = 0; i < m_lotteryList.Count; i++)
        {
            m_lotteryList[i].m_selects.selectedIndex = 0;
        }
    }

    //停止摇奖
    private void stopTimer()
    {
        m_lotteryTimer?.Stop();
        m_lotteryTimer = null;
        m_isLotterying = false;
        refreshBtn();
        m_lotteryIdList?.Clear();
    }

    /// <summary>
    /// Shows the first randomReward pair (item ID, count) of each config and records the cell for
    /// later highlighting.
    /// </summary>
    private void itemRenderer(int index, GObject cell)
    {
        var item = cell as UI_LimitActivity.UI_LotteryItem;

        if (m_configs.Count > index)
        {
            var configInfo = new CommonConfigItemData().Creation(m_configs[index].randomReward[0][0], 0, m_configs[index].randomReward[0][1]);
            m_mainWindow.setItemData(item.m_item, configInfo, null);
            m_lotteryList[index] = item;
        }
    }

    /// <summary>
    /// A box that has been reached and is not taken sends a take request with the literal 28. Any
    /// other box only opens a preview of its reward list.
    /// </summary>
    private void showReward(EventContext obj)
    {
        var reward = (obj.sender as GObject).data as ConfigGuaranteeVO;
        if (reward != null)
        {
            var process = m_activityInfo != null ? m_activityInfo.Process : 0;
            if (!(m_ids.Contains(reward.ID)) && process >= reward.number)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward(28, reward.ID);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(reward.reward);
            }
        }
    }
    /// <summary>
    /// With too few keys this opens the acquisition route instead of requesting a spin.
    /// </summary>
    private void onClickLottery(EventContext context)
    {
        //判断钥匙够不够
        if (HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.PlayAroundKeyOne[0]) < ConfigAllControlVO.PlayAroundKeyOne[1])
        {
            GetKeyClick(null);
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRotate(false);
        }
    }

    /// <summary>
    /// The ten-spin check uses the same key item but the ten-spin cost.
    /// </summary>
    private void onClickLotteryTen()
    {
        //判断钥匙够不够
        if (HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.PlayAroundKeyOne[0]) < ConfigAllControlVO.PlayAroundKeyTen[1])
        {
            GetKeyClick(null);
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqRotate(true);
        }
    }

    //刷新按钮状态
    private void refreshBtn()
    {
        m_view.m_lotteryBtn.enabled = !m_isLotterying;
        m_view.m_lotteryTenBtn.enabled = !m_isLotterying;
    }

    //界面被关闭时
    private void showLotteryRewardTips()
    {
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                var index = m_lotteryIdList[i];
                var config = HotSingleton<ConfigPlayAroundMgr>.Ins.getVO(index);

                HotSingleton<TipsMgr>.Ins.ShowRewardTips(config.randomReward);
            }
        }
    }

    public override void Close()
    {
        base.Close();
        // This must come before stopTimer, which resets m_isLotterying and clears the ID list this
        // call reads.
        showLotteryRewardTips();
        stopTimer();
    }
    /// <summary>
    /// Click handlers are attached before the visibility check, so they are wired even when the
    /// count update is skipped. getKeyTxt is cleared first so that GetKeyClick stays attached only
    /// once.
    /// </summary>
    private void UpdateGetRewardInfo()
    {
        FGUIUtils.ShowItemIconById(m_view.m_cnt_get_reward.m_itemIcon, ConfigAllControlVO.DragonBoatFestivalOne[0], IconType.PropItem);
        m_view.m_cnt_get_reward.m_itemIcon.data = ConfigAllControlVO.DragonBoatFestivalOne[0];
        m_view.m_cnt_get_reward.m_itemIcon.onClick.Add(this.m_mainWindow.resourceIconClick);
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Clear();
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Add(this.GetKeyClick);
        if (!this.m_view.visible)
        {
            return;
        }
        long bagItemCount = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.DragonBoatFestivalOne[0]);
        this.m_view.m_cnt_get_reward.m_number.text = bagItemCount.ToString();
    }
}
