/*
 * Runs a limited-time mystery box draw page. The one-draw and ten-draw buttons send requests, and
 * the server's AckLoverMysteryBox reply returns through updateView, which stores the rewards,
 * locks the buttons and starts box animations. updateAni chains those animations, aniEnd counts
 * them down, and showTips then pops the reward tips and unlocks the buttons. Close shows the same
 * tips if the view shuts while animations still run. On a separate path, refreshActivity reads
 * activity progress and claimed tier IDs to draw the tier boxes and a piecewise progress bar. Each
 * refresh method skips its work while the view is hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using BrinoVex;
using ILGame;
using ProtoVO;

public class LimitActivityQiXiMysteryBoxView : UIViewBase
{
    private UI_LimitActivity.UI_LimitActivityWindow m_window;
    private UI_LimitActivity.UI_LimitActivityQiXiMysteryBoxView m_view;
    private LimitActivityWindow m_mainWindow;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityQiXiMysteryBoxView;


        // m_rewards is the tier list that the box list, the bar and judgeGears index into.
        // judgeGears and updateBarShow treat it as sorted by ascending number.
        m_rewards = ConfigQixiShopGuaranteeMgr.Ins.getList();
        qixiShopVOList = ConfigQixiDrawMgr.Ins.getQixiDrawVOList();
        m_view.m_buyOneButton.onClick.Add(buyOneButtonClick);
        m_view.m_buyTenButton.onClick.Add(buyTenButtonClick);
        m_view.m_getKeyTxt.onClick.Add(GetKeyClick);
        m_view.m_boxList.itemRenderer = boxRenderer;

        // Collects the shop list's children as the animated boxes. The skip path in updateView
        // indexes boxes 0 to 9, so at least ten children are expected.
        qixiBoxItemList.Clear();
        for (int i = 0; i < m_view.m_shopList.numItems; i++)
        {
            UI_LimitActivity.UI_qixiBoxItem qixiBoxItem = m_view.m_shopList.GetChildAt(i) as UI_LimitActivity.UI_qixiBoxItem;
            qixiBoxItem.onClick.Add(qixiBoxItemClick);
            qixiBoxItemList.Add(qixiBoxItem);
        }

    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckLoverMysteryBox>(EventID.ACTIVITY_BUYBOXGET_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBagData);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckLoverMysteryBox>(EventID.ACTIVITY_BUYBOXGET_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBagData);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        updateView(null);
    }

    /// <summary>
    /// A null obj, as sent from Show, only refreshes icons, cost titles, progress and bag count,
    /// and clears the lock. A real ack drives a draw.
    /// </summary>
    private void updateView(AckLoverMysteryBox obj)
    {
        if(m_view.visible == false)
        {
            return;
        }
        if (obj == null)
        {
            // The cost configs are read as pairs: index 0 feeds the icons and the bag lookup, and
            // index 1 feeds the "x" count title.
            if (qixiShopVOList.Count >= 2)
            {
                FGUIUtils.ShowItemIconById(m_view.m_itemIcon, ConfigAllControlVO.ConfigQixiDraw1[0], IconType.PropItem);
                FGUIUtils.ShowItemIconById(m_view.m_buyOneButton.m_itemicon, ConfigAllControlVO.ConfigQixiDraw1[0], IconType.PropItem);
                FGUIUtils.ShowItemIconById(m_view.m_buyTenButton.m_itemicon, ConfigAllControlVO.ConfigQixiDraw10[0], IconType.PropItem);

                m_view.m_itemIcon.data = ConfigAllControlVO.ConfigQixiDraw1[0];
                m_view.m_itemIcon.onClick.Add(m_mainWindow.resourceIconClick);
                m_view.m_buyOneButton.title = "x" + ConfigAllControlVO.ConfigQixiDraw1[1];
                m_view.m_buyTenButton.title = "x" + ConfigAllControlVO.ConfigQixiDraw10[1];
                refreshActivity();
                refreshBagData();
            }
            m_isLotterying = false;
            return;
        }
        // Keys are draw config IDs, which showTips looks up, and values are the drawn amounts.
        // Dictionary.Add throws if one ack repeats an AttrKey.
        m_lotteryIdList.Clear();
        for (int i = 0; i < obj.Reward.Count; i++)
        {
            m_lotteryIdList.Add(obj.Reward[i].AttrKey, obj.Reward[i].AttrValue);
        }
        // With the skip toggle on, the boxes play only ani2 and the tips appear at once. Otherwise
        // the tips wait until every chained animation has ended.
        var isShowSkip = m_view.m_toggleAni.selected;
        // indexNum counts the animations still to end. aniEnd decrements it, and the tips show
        // when it reaches zero.
        indexNum = obj.IsTen ? 10 : 1;
        isTen = obj.IsTen;
        if (indexNum == 1)
        {
            m_view.m_buyOneButton.m_buttonAni.Play();
        }
        else
        {
            m_view.m_buyTenButton.m_buttonAni.Play();
        }
        if (isShowSkip)
        {
            if (indexNum == 1)
            {
                var index = Utils.Rnd(0, 10);
                qixiBoxItemList[index].m_ani2.Play();
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    qixiBoxItemList[i].m_ani2.Play();
                }
            }
            showTips();
            refreshBtn();
        }
        else
        {
            // An ack with no rewards plays nothing and leaves the buttons as they were.
            if (m_lotteryIdList.Count > 0)
            {
                // Locks both buttons so a new draw can't start while these animations run.
                // showTips clears the flag afterwards.
                m_isLotterying = true;
                refreshBtn();
                if (indexNum == 1)
                {
                    nowPlayerAniIndex = Utils.Rnd(0, 10);
                  
                }
                else
                {
                    nowPlayerAniIndex = 0;
                   
                }
                updateAni();

            }
        }
        
    }
    int nowPlayerAniIndex;
    int indexNum;
    bool isTen;
    /// <summary>
    /// Plays the box at nowPlayerAniIndex and advances the index. For a ten-draw it calls itself
    /// again after a 0.05 s tween, so boxes 0 to 9 start 0.05 s apart and the tenth starts at 0.45
    /// s. A single draw plays only its random box.
    /// </summary>
    private void updateAni()
    {
        if (indexNum <= 0)
        {
            return;
        }
        if (qixiBoxItemList == null)
        {
            return;
        }
        if(nowPlayerAniIndex < qixiBoxItemList.Count)
        {
            qixiBoxItemList[nowPlayerAniIndex].m_ani.Play(aniEnd);
            nowPlayerAniIndex++;
            if (isTen)
            {
                GTween.To(0f, 1f, 0.05f).OnComplete(() =>
                {
                    updateAni();
                });
            }
        }      
    }

    /// <summary>
    /// Runs once for each finished box animation, so the tips appear only after the last one.
    /// </summary>
    private void aniEnd()
    {
        indexNum--;
        if (indexNum <= 0)
        {
            showTips();
            refreshBtn();
        }
    }

    /// <summary>
    /// Each pending reward becomes one three-value entry: the first and third values come from the
    /// first randomReward row of its draw config, and the middle value is the drawn amount. The
    /// shared showRewardList buffer is cleared each time, so every tip shows a single reward.
    /// </summary>
    private void showTips()
    {
        foreach (var item in m_lotteryIdList)
        {
            ConfigQixiDrawVO vo = ConfigQixiDrawMgr.Ins.getVO(item.Key);
            showRewardList.Clear(); showRewardList.Add(new List<int>() { vo.randomReward[0][0], item.Value, vo.randomReward[0][2] });
            TipsMgr.Ins.ShowRewardTips(showRewardList);
            // Draw config ID 2 also opens RewardTipsWindow with the same values.
            if (vo.ID == 2)
            {
                CommonConfigItemData data = new CommonConfigItemData();
                data.Creation(vo.randomReward[0][0], 0, item.Value, 0, vo.randomReward[0][2]);
                Singleton<WindowManager>.Instance.Open<RewardTipsWindow>(data, 1);
            }
        }
        // Emptying the dictionary keeps Close from showing these rewards a second time.
        m_lotteryIdList?.Clear();
        m_isLotterying = false;
    }

    private void refreshBtn()
    {
        m_view.m_buyOneButton.touchable = !m_isLotterying;
        m_view.m_buyTenButton.touchable = !m_isLotterying;
    }

    private void refreshActivity()
    {
        if (m_view.visible == false)
        {
            return;
        }
        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.QiXiBox);
        var curNum = m_activityInfo != null ? m_activityInfo.Process : 0;
        m_view.m_bar1.m_num.text = curNum.ToString();
        // Ext1 holds comma-separated claimed tier IDs. Entries that fail int.TryParse are skipped,
        // for example the single empty string produced by a blank Ext1.
        string[] arrStr = m_activityInfo != null ? m_activityInfo.Ext1.Split(',') : new string[0];
        m_ids.Clear();
        for (int i = 0; i < arrStr.Length; i++)
        {
            if (int.TryParse(arrStr[i], out int num))
            {
                m_ids.Add(num);
            }
        }
        // Setting numItems re-runs boxRenderer for every tier, using the fresh m_ids and progress.
        m_view.m_boxList.numItems = m_rewards.Count;
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
        }
        updateBarShow();
    }

    private void boxRenderer(int index, GObject obj)
    {
        UI_LimitActivity.UI_LotteryBox2 item = obj as UI_LimitActivity.UI_LotteryBox2;
        var curNum = m_activityInfo != null ? m_activityInfo.Process : 0;
        item.title = m_rewards[index].number.ToString();
        item.data = m_rewards[index];
        // The quality style caps at 4, so tiers 5 and above share the fifth style.
        item.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        // Effect state 1 means reached but unclaimed, 2 means claimed, and 0 means not yet
        // reached. For example, progress 120 against a tier of 100 that is not in m_ids gives 1.
        if (!m_ids.Contains(m_rewards[index].ID) && curNum >= m_rewards[index].number)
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

    private void showReward(EventContext obj)
    {
        // A tier that is reached but unclaimed sends a claim request. Any other tier only previews
        // its reward list.
        ConfigQixiShopGuaranteeVO vo = obj.sender.data as ConfigQixiShopGuaranteeVO;
        if (vo != null)
        {
            var curNum = m_activityInfo != null ? m_activityInfo.Process : 0;
            if (!m_ids.Contains(vo.ID) && curNum >= vo.number)
            {
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.QiXiBox, vo.ID);
                return;
            }
            Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(vo.reward, true);
        }
    }

    /// <summary>
    /// Maps progress onto bar units: tier 0 sits at 79, tier i at 79 + i*partNum and the last tier
    /// at endNum, with linear steps between them. Example with tiers 50, 100, 200 and 400: partNum
    /// = 321/3 = 107. Progress 30 gives 79/50*30 = 47.4. Progress 150 lands in tier 2, which has a
    /// gap of 100, giving 79 + 214 + 1.07*(150-200) = 239.5.
    /// </summary>
    private void updateBarShow()
    {
        double startNum = 79;
        double endNum = m_rewards[m_rewards.Count - 1].number;
        double partNum = (endNum - startNum) / (m_rewards.Count - 1);
        double showNum = 0;
        m_view.m_bar.max = endNum;
        m_view.m_bar1.max = endNum;
        var curNum = m_activityInfo != null ? m_activityInfo.Process : 0;
        if (curNum >= endNum)
        {
            showNum = endNum;
        }
        else if (judgeGears(curNum) == 0)
        {
            showNum = (startNum / m_rewards[0].number) * curNum;
        }
        else
        {
            int index = judgeGears(curNum);
            int gearsGap = m_rewards[index].number - m_rewards[index - 1].number;
            // The last term is zero or negative because curNum never exceeds the tier's number
            // here, so the value steps back from tier index's position toward the previous tier's.
            showNum = startNum + index * partNum + (partNum / gearsGap) * (curNum - m_rewards[index].number);
        }
        m_view.m_bar.value = showNum;
        m_view.m_bar1.value = showNum;
    }

    /// <summary>
    /// Returns the first tier whose number is at least num, or 0 when there is none. updateBarShow
    /// handles progress past the last tier before calling it, so the 0 fallback is not reached from
    /// there.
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

    private void refreshBagData()
    {
        if (m_view.visible == false)
        {
            return;
        }
        // Shows how many of the one-draw cost item the bag holds.
        long curNum = BagModel.Ins.GetBagItemCount(ConfigAllControlVO.ConfigQixiDraw1[0]);
        m_view.m_number.text = curNum.ToString();
    }

    /// <summary>
    /// Opens the first acquisition route configured for the key item. An item with no routes does
    /// nothing.
    /// </summary>
    private void GetKeyClick(EventContext context)
    {
        int itemId = ConfigAllControlVO.ConfigQixiDraw1[0];
        ConfigItemVO vo = ConfigItemMgr.Ins.getVO(itemId);
        if (vo.haveAccess != null && vo.haveAccess.Count > 0)
        {
            ConfigHaveAccessVO haveAccess = ConfigHaveAccessMgr.Ins.getVO(vo.haveAccess[0]);
            FGUIUtils.SkipEvent(haveAccess.eventValue1, haveAccess.eventType, vo.diamondShopId);
        }
    }

    private void buyOneButtonClick()
    {
        ProxyMgr.Ins.activityProxy.ReqLoverMysteryBox(false);
    }

    private void buyTenButtonClick()
    {
        ProxyMgr.Ins.activityProxy.ReqLoverMysteryBox(true);
    }

    private void qixiBoxItemClick()
    {
        Singleton<WindowManager>.Instance.Open<QiXiMysteryBoxPopWindow>();
    }

    /// <summary>
    /// If animations are still running, shows their pending rewards now in the same way as showTips
    /// and unlocks the buttons, before closing.
    /// </summary>
    public override void Close()
    {
        if (m_isLotterying && m_lotteryIdList != null)
        {
            foreach (var item in m_lotteryIdList)
            {
                ConfigQixiDrawVO vo = ConfigQixiDrawMgr.Ins.getVO(item.Key);
                showRewardList.Clear(); showRewardList.Add(new List<int>() { vo.randomReward[0][0], item.Value, vo.randomReward[0][2] });
                TipsMgr.Ins.ShowRewardTips(showRewardList);
                if (vo.ID == 2)
                {
                    CommonConfigItemData data = new CommonConfigItemData();
                    data.Creation(vo.randomReward[0][0], 0, item.Value, 0, vo.randomReward[0][2]);
                    Singleton<WindowManager>.Instance.Open<RewardTipsWindow>(data, 1);
                }
            }
            m_lotteryIdList.Clear();
            m_isLotterying = false;
            refreshBtn();
        }
        base.Close();
    }

    /// <summary>
    /// Tier IDs already claimed, parsed from Ext1 by refreshActivity.
    /// </summary>
    private List<int> m_ids = new List<int>();
    private Dictionary<int, int> m_lotteryIdList = new Dictionary<int, int>();
    /// <summary>
    /// While true, both draw buttons stay untouchable.
    /// </summary>
    private bool m_isLotterying;
    List<UI_LimitActivity.UI_qixiBoxItem> qixiBoxItemList = new List<UI_LimitActivity.UI_qixiBoxItem>();
    List<List<int>> showRewardList = new List<List<int>>();
    ActivityInfo m_activityInfo;
    List<ConfigQixiShopGuaranteeVO> m_rewards;
    List<ConfigQixiDrawVO> qixiShopVOList;
}
