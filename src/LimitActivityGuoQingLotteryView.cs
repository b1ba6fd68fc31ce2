/*
 * Runs a ten-box lottery page with a progress bar of reward tiers. Init collects the ten box items
 * from two five-item lists. The server reports opened boxes as 1-based indices into these items,
 * both in Ext4 and in lottery results. Show calls updateView(null) to set cost icons and read
 * activity state. A later lottery result either switches boxes at once or plays per-box
 * animations, whose completions aniEnd counts down; m_isLotterying locks the draw buttons
 * meanwhile. refreshActivity parses claimed tier IDs from Ext1 and drives the tier list and
 * updateBarShow, which maps progress piecewise onto the tiers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using ILGame;
using ProtoVO;
using UI_LimitActivity;
using UnityEngine;
using BrinoVex;

public class LimitActivityGuoQingLotteryView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityGuoQingLotteryView m_view;
    private LimitActivityWindow m_mainWindow;
    /// <summary>
    /// True while a result is being shown; refreshBtn makes the draw buttons untouchable, and Close
    /// shows pending reward tips while it is set.
    /// </summary>
    private bool m_isLotterying;

    private ActivityInfo m_activityInfo;

    /// <summary>
    /// Reward tier IDs already claimed, parsed from Ext1.
    /// </summary>
    private List<int> m_ids = new List<int>();
    /// <summary>
    /// 1-based indices of boxes opened this round, parsed from Ext4; 10 minus its count is the
    /// number of draws left.
    /// </summary>
    private List<int> m_Allids = new List<int>();

    private List<ConfigNationalDayTimeBoxRewardVO> m_rewards;
    
    /// <summary>
    /// Config IDs from the last lottery result whose reward tips are still pending; showTips and
    /// Close clear it.
    /// </summary>
    private List<int> m_lotteryIdList  = new List<int>();
    //当前播放那个动画
    private int nowPlayerAniIndex = 0;

    private List<List<int>> showRewardList = new List<List<int>>();

    //一共播放动画个数
    private int indexNum = 0;
    private bool isTen;
    
    /// <summary>
    /// Set by updateView(null) so that the next refreshActivity restores opened boxes from Ext4
    /// once.
    /// </summary>
    private bool isOpenView;
    //上一次抽奖的次数
    private int lastTimeNum;
    
    //猫猫列表
    private List<UI_guoqingLotteryBoxItem> guoqingBoxItemList = new List<UI_guoqingLotteryBoxItem>();
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityGuoQingLotteryView;

        m_rewards = ConfigNationalDayTimeBoxRewardMgr.Ins.getList();
        m_view.m_buyOneButton.onClick.Add(buyOneButtonClick);
        m_view.m_buyTenButton.onClick.Add(buyTenButtonClick);
        
        m_view.m_boxList.itemRenderer = boxRenderer;
        m_view.m_lotteryAwardList1.itemRenderer = lotteryAwardList1Renderer;
        m_view.m_lotteryAwardList2.itemRenderer = lotteryAwardList2Renderer;
        m_view.m_horseButton.onClick.Add(horseButtonClick);

        m_view.m_elevator1.itemRenderer = elevatorRenderer;
        m_view.m_elevator2.itemRenderer = elevatorRenderer;
        
        m_view.m_elevator2.SetVirtualAndLoop();
        m_view.m_elevator1.SetVirtualAndLoop();
        // Both looped virtual lists hold 13 items; their renderer does nothing, so only the
        // scrolling in aniEnd changes them.
        m_view.m_elevator1.numItems = 13;
        m_view.m_elevator2.numItems = 13;
        m_view.m_ani3.invalidateBatchingEveryFrame = true;
        guoqingBoxItemList.Clear();
        m_view.m_getKeyTxt.onClick.Add(GetKeyClick);
        // Children are read with GetChildAt, so the lists must already hold their items. This
        // order gives indices 0–4 from list 1 and 5–9 from list 2, each matching a server index
        // minus 1.
        for (int i = 0; i < m_view.m_lotteryAwardList1.numItems; i++)
        {
            var item = m_view.m_lotteryAwardList1.GetChildAt(i) as UI_guoqingLotteryBoxItem;
            item.onClick.Add(guoqingLotteryBoxItemClick);
            guoqingBoxItemList.Add(item);
        }
        
        for (int i = 0; i < m_view.m_lotteryAwardList2.numItems; i++)
        {
            var item = m_view.m_lotteryAwardList2.GetChildAt(i) as UI_guoqingLotteryBoxItem;
            item.onClick.Add(guoqingLotteryBoxItemClick);
            guoqingBoxItemList.Add(item);
        }
    }

    /// <summary>
    /// Every box item opens the same popup window.
    /// </summary>
    private void guoqingLotteryBoxItemClick()
    {
        Singleton<WindowManager>.Instance.Open<QiXiMysteryBoxPopWindow>();
    }
    
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckNationalDayLottery>(EventID.ACTIVITY_GUOQINGBUYBOXGET_UPDATE , updateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE , refreshActivity);
        EventDispatcher.AddEventListener(EventID.BagList_Update , refreshBagData);
    }
    
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckNationalDayLottery>(EventID.ACTIVITY_GUOQINGBUYBOXGET_UPDATE , updateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE , refreshActivity);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update , refreshBagData);
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        // A null argument means first display rather than a server result.
        updateView(null);
    }
    
    private void updateView(AckNationalDayLottery obj)
    {
        if(!m_view.visible)
            return;
        
        if (obj == null)
        {
            isOpenView = true;
            
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon1, ConfigNationalDayConstantVO.BoxesCost1[0], IconType.PropItem);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, ConfigNationalDayConstantVO.BoxesCost1[0], IconType.PropItem);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon3, ConfigNationalDayConstantVO.BoxesCost1[0], IconType.PropItem);

            m_view.m_itemIcon1.data = ConfigNationalDayConstantVO.BoxesCost1[0];
            m_view.m_itemIcon1.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_itemIcon2.data = ConfigNationalDayConstantVO.BoxesCost1[0];
            m_view.m_itemIcon2.onClick.Add(m_mainWindow.resourceIconClick);            
            m_view.m_itemIcon3.data = ConfigNationalDayConstantVO.BoxesCost1[0];
            m_view.m_itemIcon3.onClick.Add(m_mainWindow.resourceIconClick);
            
            // Cost of a single draw, taken from BoxesCost1[1].
            m_view.m_itemNum1.text = "x"+ConfigNationalDayConstantVO.BoxesCost1[1].ToString();
            refreshActivity();
            refreshBagData();
            m_isLotterying = false;
            
            m_view.m_lotteryAwardList1.numItems = 5;
            m_view.m_lotteryAwardList2.numItems = 5;
        }
        else
        {
            // Result IDs are copied so that tips can be shown after the animations, or by Close if
            // the view shuts first.
            m_lotteryIdList.Clear();
            for (int i = 0; i < obj.ConfigIdList.Count; i++)
            {
                m_lotteryIdList.Add(obj.ConfigIdList[i]);
            }
            
            // With m_toggleAni selected, boxes switch state directly, without the per-box m_ani1
            // animations.
            if (m_view.m_toggleAni.selected)
            {
                showTips();

                // Reaching 10 means every box is now open. The boxes show as open for a 0.2s
                // tween, with the buttons locked, and then all reset to closed. Example:
                // lastTimeNum 7 plus 3 new indices makes 10.
                if (lastTimeNum + obj.IndexList.Count >= 10)
                {
                    for (int i = 0; i < obj.IndexList.Count; i++)
                    {
                        guoqingBoxItemList[obj.IndexList[i] - 1].m_boxIconCon.selectedIndex = 1;
                    }
                    
                    m_isLotterying = true;
                    refreshBtn();
                    GTween.To(0, 1, 0.2f).OnComplete(() =>
                    {
                        for (int i = 0; i < guoqingBoxItemList.Count; i++)
                        {
                            guoqingBoxItemList[i].m_boxIconCon.selectedIndex = 0;
                        }
                        
                        m_isLotterying = false;
                        refreshBtn(); 
                    });   
                }
                else
                {
                    m_isLotterying = false;
                    refreshBtn();
                    for (int i = 0; i < obj.IndexList.Count; i++)
                    {
                        guoqingBoxItemList[obj.IndexList[i] - 1].m_boxIconCon.selectedIndex = 1;
                    }  
                } 
                // Takes the opened count from the last refreshActivity as the baseline for the
                // next result.
                lastTimeNum = m_Allids.Count;
                
            }
            else
            {
                // An empty index list leaves the buttons unchanged.
                if (obj.IndexList.Count > 0)
                {
                    m_isLotterying = true;
                    refreshBtn();
                    // Number of box animations still running; each one calls aniEnd when it
                    // finishes.
                    indexNum = obj.IndexList.Count;
                    
                    for (int i = 0; i < obj.IndexList.Count;i++)
                    {
                        guoqingBoxItemList[obj.IndexList[i] - 1].m_ani1.Play(aniEnd);
                        guoqingBoxItemList[obj.IndexList[i] - 1].m_boxIconCon.selectedIndex = 1;
                    }
                }
            }
        }
        
        
    }
    
    private void elevatorRenderer(int index, GObject obj)
    {
        
    }

    private void aniEnd()
    {
        // Only the last animation to finish goes on past this point.
        indexNum--;
        if (indexNum <= 0)
        {
            showTips();
            
            // When Ext4 lists no opened boxes, both elevators scroll one 765-unit step in opposite
            // directions over a 1s tween. Then m_ani1 plays, and viewAniEnd closes the boxes and
            // unlocks the buttons.
            if (m_Allids.Count <= 0 )
            {
                // TWEEN_TIME_GO is static and shared by every ScrollPane; Close sets it back to
                // 0.3.
                ScrollPane.TWEEN_TIME_GO = 1f;
                m_view.m_elevator1.scrollPane.scrollStep = 765;
                m_view.m_elevator2.scrollPane.scrollStep = 765;
                m_view.m_elevator1.scrollPane.ScrollLeft(1);
                m_view.m_elevator2.scrollPane.ScrollRight(1);
                
                m_view.m_ani1.invalidateBatchingEveryFrame = true;
                m_view.m_ani1.Play(viewAniEnd);
            }
            else
            {
                m_isLotterying = false;
                refreshBtn();
            }
            lastTimeNum = m_Allids.Count;
        }
    }
    
    private void viewAniEnd()
    {
        // Runs after the page animation: closes every box, plays m_ani2 and unlocks the buttons.
        for (int i = 0; i < guoqingBoxItemList.Count; i++)
        {
            guoqingBoxItemList[i].m_boxIconCon.selectedIndex = 0;
        }
        
        m_view.m_ani2.Play();
        m_isLotterying = false;
        refreshBtn();
    }
    
    private void showTips()
    {
        // One tip per result ID, each holding only the first randomReward row. showRewardList is
        // cleared on every pass, so each ShowRewardTips call receives a single entry.
        for (int i = 0; i < m_lotteryIdList.Count; i++)
        {
            var boxIdVo = ConfigNationalDayItemListMgr.Ins.getVO(m_lotteryIdList[i]);
            showRewardList.Clear();
            List<int> rewardSubItem = new List<int>() {boxIdVo.randomReward[0][0], boxIdVo.randomReward[0][1], boxIdVo.randomReward[0][2]}; //打包奖励的道具Id数量绑定
            showRewardList.Add(rewardSubItem);
            TipsMgr.Ins.ShowRewardTips(showRewardList);
        }
        // Clearing here keeps Close from showing the same rewards again.
        m_lotteryIdList?.Clear();
    }

    private void refreshBtn()
    {
        m_view.m_buyOneButton.touchable = !m_isLotterying;
        m_view.m_buyTenButton.touchable = !m_isLotterying;

        // The selected state is reset only on unlock, so a pressed button stays pressed through
        // the animation.
        if (!m_isLotterying)
        {
            m_view.m_buyOneButton.selected = false;
            m_view.m_buyTenButton.selected = false;
        }
    }

    
    private void refreshActivity()
    {
        if (!m_view.visible)
            return;
        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.GuoQingLottery);
        // With no activity the arrays are empty, leaving no claimed tiers and no opened boxes;
        // fields that are not numbers are skipped.
        var ext1 =  m_activityInfo != null? m_activityInfo.Ext1.Split(',') : new string[]{};
       
        m_ids.Clear();
        for (int i = 0; i < ext1.Length; i++)
        {
            if (int.TryParse(ext1[i], out var result))
            {
                m_ids.Add(result);
            }
        }

        // Renders the tier items again with the fresh claim data.
        m_view.m_boxList.numItems = m_rewards.Count;
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
        }
        
        var ext4 = m_activityInfo != null ? m_activityInfo.Ext4.Split(','): new string[]{};
        m_Allids.Clear();
        for (int i = 0; i < ext4.Length; i++)
        {
            if (int.TryParse(ext4[i], out var result))
            {
                m_Allids.Add(result);
            }
        }

        if (isOpenView)
        {
            for (int i = 0; i < m_Allids.Count;i++)
            {
                // Indices are 1-based into the ten collected box items.
                guoqingBoxItemList[m_Allids[i] - 1].m_boxIconCon.selectedIndex = 1;
            }
            
            lastTimeNum = m_Allids.Count;
            isOpenView = false;
        }
        // Draws left this round; for example, 3 opened boxes shows x7.
        m_view.m_itemNum2.text = "x"+(10 - m_Allids.Count).ToString() ;

        updateBarShow();
    }
    
    private void boxRenderer(int index, GObject obj)
    {
        var boxItem = obj as UI_LotteryBox3;
        // Process is the activity progress, compared against each tier's number.
        int _time = m_activityInfo != null ? m_activityInfo.Process : 0;
        boxItem.title = m_rewards[index].number.ToString();
        boxItem.data = m_rewards[index];
        // Every tier index above 4 reuses the fifth quality style.
        boxItem.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        // Effect states: 1 means reached but unclaimed, 2 means claimed, 0 means not yet reached.
        if (!m_ids.Contains(m_rewards[index].ID) && _time >= m_rewards[index].number)
        {
            boxItem.m_effectCtrl.selectedIndex = 1;
        }
        else if (m_ids.Contains(m_rewards[index].ID))
        {
            boxItem.m_effectCtrl.selectedIndex = 2;
        }
        else
        {
            boxItem.m_effectCtrl.selectedIndex = 0;
        }
        boxItem.onClick.Add(showReward);
    }

    private void showReward(EventContext obj)
    {
        var vo = ((GObject)obj.sender).data as ConfigNationalDayTimeBoxRewardVO;
        if (vo != null)
        {
            int _time = m_activityInfo != null ? m_activityInfo.Process : 0;
            // Same test as the renderer: a claimable tier sends the claim request, and any other
            // tier opens its reward list.
            if (!m_ids.Contains(vo.ID) && _time >= vo.number)
            {
                ProxyMgr.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.GuoQingLottery,vo.ID);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(vo.reward , true);
            }
        }
    }

    private void updateBarShow()
    {
        // The first tier fills 0–50 of the bar, and each later tier takes an equal share of the
        // rest, up to the last tier's number, which is the bar's max.
        double progressValueOne = 50;
        double progressValueTwo = m_rewards[m_rewards.Count - 1].number;
        double progressTime = (progressValueTwo - progressValueOne) / (m_rewards.Count - 1);
        double countValue = 0;
        m_view.m_bar.max = progressValueTwo;
        int _time = m_activityInfo != null ? m_activityInfo.Process : 0;
        m_view.m_bar.m_num.text = string.Format("{0}/{1}", _time, progressValueTwo);
        
        if (_time >= progressValueTwo)
        {
            countValue = progressValueTwo;
        }
        else if (judgeGears(_time) == 0)
        {
            countValue = progressValueOne / m_rewards[0].number * _time;
        }
        else
        {
            // Interpolates between the previous tier and the found tier. Example: numbers 10, 30,
            // 60 give a step of (60-50)/2=5. Progress 20 picks index 1 with span 20, giving
            // 50+5+(5/20)*(20-30)=52.5. Progress 5 picks index 0 and gives 50/10*5=25.
            var index = judgeGears(_time);
            var _time2 = m_rewards[index].number - m_rewards[index - 1].number;
            countValue = progressValueOne + index * progressTime + (progressTime / _time2) * (_time - m_rewards[index].number);
        }
        m_view.m_bar.value = countValue;
    }

    /// <summary>
    /// Returns the first tier whose number is at least num, or 0 when none is; updateBarShow
    /// handles progress at or past the last tier before calling it.
    /// </summary>
    private int judgeGears(int num)
    {
        for (int i = 0; i < m_rewards.Count;i ++)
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
        if (!m_view.visible)
            return;
        
        long bagItemCount = 0;
        // Shows how many draw-cost items the bag holds.
        bagItemCount = BagModel.Ins.GetBagItemCount(ConfigNationalDayConstantVO.BoxesCost1[0]);
        m_view.m_itemNum3.text = bagItemCount.ToString();
    }
    
    private void GetKeyClick(EventContext context)
    {
        var itemId = ConfigNationalDayConstantVO.BoxesCost1[0];
        var itemConfig  = ConfigItemMgr.Ins.getVO(itemId);
        // Only the first access route is used; an item with no routes does nothing.
        if (itemConfig.haveAccess != null && itemConfig.haveAccess.Count > 0)
        {
            var vo = ConfigHaveAccessMgr.Ins.getVO(itemConfig.haveAccess[0]);
            FGUIUtils.SkipEvent(vo.eventValue1, vo.eventType ,  itemConfig.diamondShopId);
        }
    }

    private void lotteryAwardList1Renderer(int index, GObject obj)
    {
        
    }
    private void lotteryAwardList2Renderer(int index, GObject obj)
    {
        
    }

    private void horseButtonClick()
    {
        Singleton<WindowManager>.Instance.Open<GuoQingMaNianCompoundWindow>();
    }
    
    private void buyOneButtonClick()
    {
        // The request is sent first; the check afterwards only clears the button's pressed state
        // when the bag holds no cost item.
        ProxyMgr.Ins.activityProxy.ReqNationalDayLottery(1);
        if (BagModel.Ins.GetBagItemCount(ConfigNationalDayConstantVO.BoxesCost1[0])<1)
        {
            m_view.m_buyOneButton.selected = false;
        }
    }
    
    private void buyTenButtonClick()
    {
        // Requests exactly the draws left this round; for example, 4 opened boxes requests 6. The
        // pressed state clears when the bag holds fewer cost items than that.
        ProxyMgr.Ins.activityProxy.ReqNationalDayLottery(10 - m_Allids.Count);
        if (BagModel.Ins.GetBagItemCount(ConfigNationalDayConstantVO.BoxesCost1[0])< 10 - m_Allids.Count)
        {
            m_view.m_buyTenButton.selected = false;
        }
    }

    public override void Close()
    {
        // Restores the shared tween time that aniEnd changed.
        ScrollPane.TWEEN_TIME_GO = 0.3f;
        // If the view closes during an animation, pending result rewards are shown as tips now, as
        // showTips would have done, and the buttons unlock.
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                var boxIdVo = ConfigNationalDayItemListMgr.Ins.getVO(m_lotteryIdList[i]);
                showRewardList.Clear();
                List<int> rewardSubItem = new List<int>() {boxIdVo.randomReward[0][0], boxIdVo.randomReward[0][1], boxIdVo.randomReward[0][2]}; //打包奖励的道具Id数量绑定
                showRewardList.Add(rewardSubItem);
                TipsMgr.Ins.ShowRewardTips(showRewardList);
            }
            m_lotteryIdList.Clear();
            m_isLotterying = false;
            refreshBtn();
        }
        base.Close();
    }
}
