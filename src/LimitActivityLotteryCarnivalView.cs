/*
 * Runs the carnival lottery tab of the limited-activity window. It shows the draw pool, key costs,
 * milestone boxes on a progress bar, a point bottle and a rotating aura preview on the player
 * model. Show calls updateView(null) to fill everything from config, the bag and the activity
 * record. When the server sends a rotate reply, updateView receives the reward ids. It either
 * shows their tips at once or starts a 0.1-second timer that flickers a random highlight and then
 * marks the real cells. m_isLotterying is shared state: it locks the draw buttons and the bottle
 * request until stopTimer clears it, and Close also stops both timers.
 */
using FairyGUI;
using BrinoVex;
using ILGame;
using System.Collections.Generic;
using UI_LimitActivity;
using ProtoVO;
using UnityEngine;

public class LimitActivityLotteryCarnivalView : UIViewBase
{
    private UI_LimitActivityWindow m_limitActivityWindow;
    private LimitActivityWindow m_mainWindow;
    private UI_LimitActivityLotteryCarnivalView m_view;
    private ActivityInfo m_activityInfo; //活动信息
    private List<ConfigCarnivalLotteryVO> m_configs;
    private List<ConfigCarnivalGuaranteeVO> m_rewards;
    private List<UI_LotteryBox> m_boxs;
    /// <summary>
    /// Maps a row index of m_itemList to its rendered cell, filled by itemRenderer; a reward id N
    /// is looked up at key N-1 when the result is revealed.
    /// </summary>
    private Dictionary<int, UI_LotteryItem> m_lotteryList;
    /// <summary>
    /// Ids of milestone boxes already claimed, parsed from the activity's Ext1 in refreshActivity.
    /// </summary>
    private List<int> m_ids = new List<int>();
    /// <summary>
    /// True while the draw animation runs; refreshBtn disables both draw buttons and
    /// lotteryBottleButtonClikc ignores clicks while it is set.
    /// </summary>
    private bool m_isLotterying;
    private UIModel mRoleModel;
    private Zero.FixedTimer m_auraTimer;
    /// <summary>
    /// Position in CarnivalRotateShow of the next aura to preview; reset to 0 on Show and wrapped
    /// in refreshAura.
    /// </summary>
    private int auraIndex = 0;
    /// <summary>
    /// Reward ids from the latest rotate reply; cleared once their tips have been shown.
    /// </summary>
    private List<int> m_lotteryIdList;
    private Zero.FixedTimer m_lotteryTimer;
    /// <summary>
    /// Tick interval of the draw timer in seconds; lotteryTimeDownCallBack multiplies the tick
    /// count by it and reveals the result when the product is a multiple of 4.
    /// </summary>
    private float m_timeSpace = 0.1f;
    /// <summary>
    /// Cell currently lit by the random flicker, or -1 when none is lit.
    /// </summary>
    private int m_selectIndex;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        // m_view must be resolved from the window before initView, because initView wires handlers
        // on its children.
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_limitActivityWindow = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_limitActivityWindow.m_LimitActivityLotteryCarnivalView;
        initView();
    }

    void initView()
    {
        m_view.m_lotteryBtn.onClick.Add(onClickLottery);
        m_view.m_lotteryTenBtn.onClick.Add(onClickLotteryTen);
        m_view.m_lotteryBottleButton.onClick.Add(lotteryBottleButtonClikc);
        m_view.m_load_item.onClick.Add(loadItemClick);
        // The reward-box math reads m_rewards in list order and treats the last entry's number as
        // the bar maximum.
        m_configs = HotSingleton<ConfigCarnivalLotteryMgr>.Ins.getList();
        m_rewards = HotSingleton<ConfigCarnivalGuaranteeMgr>.Ins.getList();
        m_view.m_itemList.itemRenderer = itemRenderer;
        m_view.m_boxList.itemRenderer = boxRenderer;
        m_lotteryList = new Dictionary<int, UI_LotteryItem>();
        m_view.m_txt_tips1.text = FGUIUtils.GetStringByLangID(730285, true);
    }
    private void boxRenderer(int index, GObject obj)
    {
        // Quality controller index is capped at 4, so the fifth box and all later ones share the
        // same look. Effect state 1 means reached and unclaimed, 2 means claimed, 0 means not yet
        // reached.
        UI_LotteryBox4 box = obj as UI_LotteryBox4;
        var exp = m_activityInfo == null ? 0 : m_activityInfo.Process;
        box.title = m_rewards[index].number.ToString();
        box.data = m_rewards[index];
        box.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        if (!m_ids.Contains(m_rewards[index].ID) && exp >= m_rewards[index].number)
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
        // Restarting the aura cycle here means every opening previews the first configured aura.
        auraIndex = 0;
        updateView(null);
    }
    public override void AddListener()
    {
        base.AddListener();
        // The rotate reply passes its reward ids to updateView; a null argument elsewhere means a
        // full refresh instead.
        EventDispatcher.AddEventListener<AckReqCarnivalRotate>(EventID.ACTIVITY_CARNIVAL_LOTTERY_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBagData);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckReqCarnivalRotate>(EventID.ACTIVITY_CARNIVAL_LOTTERY_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBagData);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
    }

    private void updateView(AckReqCarnivalRotate obj)
    {
        // Events that arrive while another tab is shown are ignored.
        if (!m_view.visible)
            return;

        if (obj == null)
        {
            // Key configs are [itemId, count]; the ten-draw spends the same key item, so both
            // icons show PlayAroundKeyOne and only the counts differ.
            var PlayAroundKeyOne = ConfigCarnivalConstantVO.CarnivalPlayAroundKeyOne[0];
            var PlayAroundKeyOneNumber = ConfigCarnivalConstantVO.CarnivalPlayAroundKeyOne[1];
            var PlayAroundKeyTenNumber = ConfigCarnivalConstantVO.CarnivalPlayAroundKeyTen[1];
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon1, PlayAroundKeyOne, IconType.PropItem);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, PlayAroundKeyOne, IconType.PropItem);
            m_view.m_itemIcon1.data = PlayAroundKeyOne;
            m_view.m_itemIcon1.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_itemIcon2.data = PlayAroundKeyOne;
            m_view.m_itemIcon2.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_oneNumber.text = "x" + PlayAroundKeyOneNumber.ToString();
            m_view.m_TenNumber.text = "x" + PlayAroundKeyTenNumber.ToString();
            m_isLotterying = false;
            refreshActivity();
            refreshBagData();
            UpdateGetRewardInfo();
            // Setting numItems makes FairyGUI call itemRenderer for each row, which repopulates
            // m_lotteryList.
            m_view.m_itemList.numItems = m_configs.Count;
            return;
        }
        else
        {
            m_lotteryIdList = new List<int>(obj.RewardIds);
            //清除选中状态
            clearSelected();
            m_selectIndex = -1;
            // With the skip-animation toggle on, tips appear immediately and the ids are dropped,
            // so no timer runs.
            if (m_view.m_toggleAni.selected)
            {
                for (var i = 0; i < m_lotteryIdList.Count; i++)
                {
                    var data = HotSingleton<ConfigCarnivalLotteryMgr>.Ins.getVO(m_lotteryIdList[i]);
                    HotSingleton<TipsMgr>.Ins.ShowRewardTips(data.randomReward);
                }
                m_lotteryIdList?.Clear();
            }
            else
            {
                m_isLotterying = true;
                refreshBtn();
                // Only one draw timer exists; if one is already running, it keeps going and
                // reveals whatever m_lotteryIdList holds when it fires.
                if (m_lotteryTimer == null)
                {
                    m_lotteryTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, m_timeSpace, lotteryTimeDownCallBack);
                }
            }
        }
    }

    /// <summary>
    /// Sends the player to the first acquisition route configured for the key item, and does
    /// nothing if the item has none. Draw buttons call it when keys run short.
    /// </summary>
    void GetKeyClick(EventContext context)
    {
        int itemId = ConfigCarnivalConstantVO.CarnivalPlayAroundKeyOne[0];
        var data = HotSingleton<ConfigItemMgr>.Ins.getVO(itemId);
        if (data.haveAccess != null && data.haveAccess.Count > 0)
        {
            var have_access = HotSingleton<ConfigHaveAccessMgr>.Ins.getVO(data.haveAccess[0]);
            FGUIUtils.SkipEvent(have_access.eventValue1, have_access.eventType,data.diamondShopId);
        }
    }

    private void refreshBagData()
    {
        UpdateGetRewardInfo();
        updateRotatePrizePoint();
    }

    private void updateRotatePrizePoint()
    {
        // Bottle fill equals the bag count of the lottery point item against
        // CarnivalRotatePrize[0]; child n64 appears once the count reaches that threshold.
        var PrizeNumber = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.CarnivalLotteryPoint);
        m_view.m_lotteryBottleButton.m_progressBar.max = ConfigCarnivalConstantVO.CarnivalRotatePrize[0];
        m_view.m_lotteryBottleButton.m_progressBar.value = PrizeNumber;
        m_view.m_lotteryBottleButton.title = PrizeNumber.ToString();
        m_view.GetChild("n64").visible = PrizeNumber >= ConfigCarnivalConstantVO.CarnivalRotatePrize[0];
    }
    private void lotteryBottleButtonClikc()
    {
        // No point-award request while a draw animation is running.
        if (m_isLotterying == false)
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqCarnivalPointAward();
    }

    private void loadItemClick(EventContext context)
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(ConfigCarnivalConstantVO.CarnivalRotatePrize[1], PopupViewType.ItemTips, TipsType.NormalItem, context.sender);
    }
    private void refreshActivity()
    {
        // The model is created once and later only has its animation reset, so repeated refreshes
        // reuse the same UIModel.
        if (mRoleModel == null)
        {
            mRoleModel = m_mainWindow.AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(), m_view.m_cnt_model);
        }
        else
        {
            mRoleModel.SetAnimation((uint)ThingMgr.gRole.getPlayerAnimationId(), true);
        }
        refreshAura(null);
        if (m_auraTimer == null)
        {
            // One 5-second repeating timer cycles the aura; it starts only if none exists and is
            // stopped in Close.
            m_auraTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 5, refreshAura);
        }
        // Model and aura work above runs even when hidden; activity data below is read only while
        // the tab is visible.
        if (!m_view.visible)
            return;
        m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.CarnivalLottery);
        var exp = m_activityInfo == null ? 0 : m_activityInfo.Process;
        m_view.m_bar.m_num.text = exp.ToString();
        m_view.m_num.text = exp.ToString();
        // Ext1 is a comma list of claimed box ids; entries that fail int.TryParse are skipped, so
        // "3,5," yields [3,5]. With no activity, m_ids ends up empty.
        string[] match = m_activityInfo == null ? new string[0] : m_activityInfo.Ext1.Split(',');
        m_ids.Clear();
        for (var index = 0; index < match.Length; index++)
        {
            int result;
            if (int.TryParse(match[index], out result))
            {
                m_ids.Add(result);
            }
        }
        m_view.m_boxList.numItems = m_rewards.Count;
        if (m_activityInfo != null)
            m_view.m_txt_time.SetVar("time",Utils.ReturnActivityTime(m_activityInfo.StartTime,m_activityInfo.EndTime)).FlushVars();
        updateBarShow();
    }
    /// <summary>
    /// Shows aura auraIndex on the model, then advances the index; with three configured auras it
    /// shows 0, 1, 2, 0 and so on.
    /// </summary>
    private void refreshAura(Zero.FixedTimer timer)
    {
        if (mRoleModel == null)
            return;
        var skinVO = HotSingleton<ConfigSkinMgr>.Ins.getVO(ConfigCarnivalConstantVO.CarnivalRotateShow[auraIndex]);
        var prizeVO = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigCarnivalConstantVO.CarnivalRotatePrize[1]);
        var auraId = skinVO.id;
        mRoleModel.showOrConcealEffect(auraId, true, auraId);
        m_view.m_txt_tips.SetVar("num", ConfigCarnivalConstantVO.CarnivalRotatePrize[0].ToString()).SetVar("name", FGUIUtils.GetStringByLangID(prizeVO.name)).FlushVars();
        m_view.m_txt_aura_name.text = FGUIUtils.GetStringByLangID(skinVO.name);
        auraIndex++;
        if (auraIndex >= ConfigCarnivalConstantVO.CarnivalRotateShow.Length)
        {
            auraIndex = 0;
        }
    }

    /// <summary>
    /// Maps progress onto the bar in pieces. The first 81 units cover 0 up to the first box, and
    /// the rest is split evenly between later boxes. For box numbers 100, 200, 300 the step is
    /// (300-81)/2 = 109.5. Progress 50 gives 81/100*50 = 40.5, and progress 150 gives
    /// 81+109.5+(109.5/100)*(150-200) = 135.75.
    /// </summary>
    private void updateBarShow()
    {
        double fixedEimt = 81;
        double maxEimt = m_rewards[m_rewards.Count - 1].number;
        double gearEimt = (maxEimt - fixedEimt) / (m_rewards.Count - 1);
        double gearPos = 0;
        m_view.m_bar.max = maxEimt;
        var exp = m_activityInfo == null ? 0 : m_activityInfo.Process;
        if (exp >= maxEimt)
        {
            //满值
            gearPos = maxEimt;
        }
        else if (judgeGears(exp) == 0)
        {
            //在固定区
            gearPos = (fixedEimt / m_rewards[0].number) * exp;
        }
        else
        {
            //在阶梯区
            var targetGear = judgeGears(exp);
            // tierWidth is the gap between the box just reached and the previous one; the last
            // term is negative or zero, pulling the position back from the upper box.
            var tierWidth = m_rewards[targetGear].number - m_rewards[targetGear - 1].number;
            gearPos = (fixedEimt) + (targetGear) * gearEimt + (gearEimt / tierWidth) * (exp - m_rewards[targetGear].number);
        }
        m_view.m_bar.value = gearPos;
    }

    /// <summary>
    /// Returns the first box whose number is at least num; progress at or beyond the maximum is
    /// handled by the caller before this is reached.
    /// </summary>
    private int judgeGears(int num)
    {
        for (var i = 0; i < m_rewards.Count; i++)
        {
            if (m_rewards[i].number >= num)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Ticks before the reveal clear the previous random cell and light a new one. On the reveal
    /// tick, the last random cell is cleared and every reward cell is lit. Each reward's tip is
    /// shown, then stopTimer ends the draw.
    /// </summary>
    private void lotteryTimeDownCallBack(Zero.FixedTimer timer)
    {
        if ((timer.triggeredTimes * m_timeSpace) % 4 == 0)
        {
            //4秒中倒计时
            if (m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
            {
                m_lotteryList[m_selectIndex].m_selects.selectedIndex = 0;
            }
            for (var i = 0; i < m_lotteryIdList.Count; i++)
            {
                var index = m_lotteryIdList[i];
                index--;
                if (m_lotteryList.Count > index)
                {
                    m_lotteryList[index].m_selects.selectedIndex = 1;
                }
                var data = HotSingleton<ConfigCarnivalLotteryMgr>.Ins.getVO(m_lotteryIdList[i]);
                HotSingleton<TipsMgr>.Ins.ShowRewardTips(data.randomReward);
            }
            stopTimer();
        }
        else
        {
            if (m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
            {
                m_lotteryList[m_selectIndex].m_selects.selectedIndex = 0;
            }
            // The Count guard below keeps an out-of-range random value from indexing the
            // dictionary.
            var index = Utils.Rnd(0, m_lotteryList.Count);
            if (m_lotteryList.Count > index)
            {
                m_lotteryList[index].m_selects.selectedIndex = 1;
            }
            m_selectIndex = index;
        }
    }

    /// <summary>
    /// Assumes every key from 0 to Count-1 was filled by itemRenderer.
    /// </summary>
    void clearSelected()
    {
        for (var i = 0; i < m_lotteryList.Count; i++)
        {
            m_lotteryList[i].m_selects.selectedIndex = 0;
        }
    }
    /// <summary>
    /// Runs even when no timer exists; it unlocks the buttons and drops pending ids, so anything
    /// still pending must be shown before calling it.
    /// </summary>
    void stopTimer()
    {
        m_lotteryTimer?.Stop();
        m_lotteryTimer = null;
        m_isLotterying = false;
        refreshBtn();
        m_lotteryIdList?.Clear();
    }
    private void itemRenderer(int index, GObject cell)
    {
        var item = cell as UI_LotteryItem;
        if (m_configs.Count > index)
        {
            // The cell shows the first entry of randomReward as [itemId, count].
            var data = new CommonConfigItemData().Creation(m_configs[index].randomReward[0][0], 0, m_configs[index].randomReward[0][1], 0, 0, true, false);
            m_mainWindow.setItemData(item.m_item, data);
            m_lotteryList[index] = item;
        }
    }

    private void showReward(EventContext obj)
    {
        var box = (obj.sender as GComponent).data as ConfigCarnivalGuaranteeVO;
        if (box != null)
        {
            var exp = m_activityInfo == null ? 0 : m_activityInfo.Process;
            // Same condition as effect state 1 in boxRenderer. A reached, unclaimed box is
            // claimed, and any other box only opens its reward list.
            if (!m_ids.Contains(box.ID) && exp >= box.number)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.CarnivalLottery, box.ID);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(box.reward);
            }
        }
    }

    private void onClickLottery(EventContext context)
    {
        // A single draw needs KeyOne[1] keys; when short, the player is sent to the acquisition
        // route instead of sending a request.
        if (HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigCarnivalConstantVO.CarnivalPlayAroundKeyOne[0]) < ConfigCarnivalConstantVO.CarnivalPlayAroundKeyOne[1])
        {
            GetKeyClick(null);
            return;
        }
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqCarnivalRotate(false);
    }
    private void onClickLotteryTen()
    {
        // A ten-draw checks the same key item against KeyTen[1].
        if (HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigCarnivalConstantVO.CarnivalPlayAroundKeyOne[0]) < ConfigCarnivalConstantVO.CarnivalPlayAroundKeyTen[1])
        {
            GetKeyClick(null);
            return;
        }
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqCarnivalRotate(true);
    }

    private void refreshBtn()
    {
        m_view.m_lotteryBtn.enabled = !m_isLotterying;
        m_view.m_lotteryTenBtn.enabled = !m_isLotterying;
    }

    private void showLotteryRewardTips()
    {
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (var i = 0; i < m_lotteryIdList.Count; i++)
            {
                var index = m_lotteryIdList[i];
                var data = HotSingleton<ConfigCarnivalLotteryMgr>.Ins.getVO(index);
                HotSingleton<TipsMgr>.Ins.ShowRewardTips(data.randomReward);
            }
        }
    }

    public override void Close()
    {
        base.Close();
        // Called before stopTimer because stopTimer clears m_isLotterying and the id list; this
        // order still gives tips for a draw closed mid-animation.
        showLotteryRewardTips();
        stopTimer();
        if (m_auraTimer != null)
        {
            m_auraTimer.Stop();
            m_auraTimer = null;
        }
    }

    private void UpdateGetRewardInfo()
    {
        // Icon setup runs even while hidden; only the bag count below waits for visibility.
        FGUIUtils.ShowItemIconById(m_view.m_cnt_get_reward.m_itemIcon, ConfigAllControlVO.DragonBoatFestivalOne[0], IconType.PropItem);
        m_view.m_cnt_get_reward.m_itemIcon.data= ConfigAllControlVO.DragonBoatFestivalOne[0];
        m_view.m_cnt_get_reward.m_itemIcon.onClick.Add(m_mainWindow.resourceIconClick);

        // Clearing before re-adding keeps repeated refreshes from stacking GetKeyClick handlers on
        // this text.
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Clear();
        m_view.m_cnt_get_reward.m_getKeyTxt.onClick.Add(GetKeyClick);
        if (!m_view.visible)
            return;

        var itemCount = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.DragonBoatFestivalOne[0]);
        m_view.m_cnt_get_reward.m_number.text = itemCount.ToString();
    }
}
