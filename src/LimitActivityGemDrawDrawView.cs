/*
 * Runs the gem lottery page of the limited activity window. The ten-draw button spends the
 * Gemstone10 item, and each lottery reply replays a scripted minecart and NPC sequence before its
 * rewards appear. Show starts a 0.1-second repeating timer whose tick count timeNum schedules the
 * animation frames, rotates NPC dialogue and, after the activity's Ext3 time has passed, refreshes
 * the countdown text. timeNum sits at 60 while idle and is reset to 0 to run a sequence; at tick
 * 41 tramcarAniHookCom shows the rewards and re-enables the button. Activity progress drives a row
 * of milestone boxes and a piecewise progress bar, and rare gem drops float up as pooled tip
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_LimitActivity;
using Zero;
using BrinoVex;

public class LimitActivityGemDrawDrawView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityGemDrawDrawView m_view;

    private LimitActivityWindow m_mainWindow;

    /// <summary>
    /// True from the start of a full draw animation until its rewards are shown. It disables the
    /// ten-draw button and tells showLotteryRewardTips that rewards are still pending.
    /// </summary>
    private bool m_isLotterying;

    private ActivityInfo m_activityInfo;

    private List<ConfigStoneGuaranteeVO> m_rewards;

    /// <summary>
    /// Reward IDs parsed from the activity's Ext1. Boxes with these IDs are drawn as taken and
    /// cannot be claimed again.
    /// </summary>
    private List<int> m_ids = new List<int>();

    /// <summary>
    /// Reward config IDs of the latest draw. They are kept until tramcarAniHookCom or
    /// showLotteryRewardTips displays and clears them.
    /// </summary>
    private List<int> m_lotteryIdList = new List<int>();

    private List<ConfigGemstoneNpcDialogueVO> npcDialogueVOList;

    private FixedTimer timer;
    /// <summary>
    /// Tick counter for the draw sequence, in 0.1-second steps. TimeDownCallBack only advances it
    /// while it is below 53, so the value 60 parks it idle.
    /// </summary>
    private int timeNum;

    /// <summary>
    /// npcChatMaxTime is the dialogue interval in ticks (configured seconds times 10).
    /// npcChatUpdateTime counts the ticks since the last line.
    /// </summary>
    private int npcChatMaxTime;
    private int npcChatUpdateTime;

    /// <summary>
    /// Counts ticks so the remaining-time text is rewritten once every 10 ticks, which is about
    /// once a second.
    /// </summary>
    private int activityTimeAddUp = 0;

    /// <summary>
    /// Item IDs of rare gems waiting to float up. ShowTips takes them one at a time.
    /// </summary>
    private Queue<int> tips;

    /// <summary>
    /// Tip items currently on screen, oldest first. Its count also sets the animation speed in
    /// getAnimSpeed.
    /// </summary>
    private List<UI_gemTipsItem> m_tipsPlayingList;

    /// <summary>
    /// Hidden tip items kept for reuse, so new UI objects are only created when this is empty.
    /// </summary>
    private Stack<UI_gemTipsItem> m_tipsPlayingPool;

    /// <summary>
    /// Between minSpeedCount and maxSpeedCount on-screen tips, getAnimSpeed shortens the durations
    /// linearly.
    /// </summary>
    private int maxSpeedCount = 10;
    private int minSpeedCount = 2;
    /// <summary>
    /// True while a ShowTips chain is running. While it is set, new gems are only queued, and the
    /// running chain picks them up.
    /// </summary>
    private bool isPlaying;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityGemDrawDrawView;
        m_view.m_lotteryTenBtn.onClick.Add(onClickLotteryTen);
        m_view.m_getKeyTxt.onClick.Add(GetKeyClick);
        m_view.m_boxList.itemRenderer = boxRenderer;
        m_view.m_npcTouch.onClick.Add(npcTouchClick);
        m_view.m_chatTouch.onClick.Add(npcTouchClick);
        // boxRenderer, updateBarShow and judgeGears use this list as milestones ordered by rising
        // number, with the last one as the bar maximum.
        m_rewards = HotSingleton<ConfigStoneGuaranteeMgr>.Ins.getList();
        npcDialogueVOList = HotSingleton<ConfigGemstoneNpcDialogueMgr>.Ins.GetAllTabel().Values.ToList();
        m_tipsPlayingList = new List<UI_gemTipsItem>();
        m_tipsPlayingPool = new Stack<UI_gemTipsItem>();
        tips = new Queue<int>();
        m_view.m_tipsButton.onClick.Add(tipsButtonClick);
        // Clicking the NPC's clip returns it to the looping idle animation.
        m_view.m_npcTouch.movieClip.onClick.Add(playEnd);
    }
    private void playEnd()
    {
        m_view.m_npcTouch.url = FGUIUtils.GetLoaderUrl("UI_LimitActivityAniIcon", "kugeIdle");
        m_view.m_npcTouch.movieClip.SetPlaySettings(0, -1, 0, 0);
        m_view.m_npcTouch.movieClip.playing = true;
    }
    private void npcChangeAni()
    {
        m_view.m_npcTouch.url = FGUIUtils.GetLoaderUrl("UI_LimitActivityAniIcon", "kugeAction");
        m_view.m_npcTouch.movieClip.SetPlaySettings(0, -1, 0, 0);
        m_view.m_npcTouch.movieClip.playing = true;
    }

    private void kuangCheAni(string name)
    {
        m_view.m_kuangChe.url = FGUIUtils.GetLoaderUrl("UI_LimitActivityAniIcon", name);
        // Only kuangCheIdle loops forever (times 0); every other cart clip is set to play once.
        if(name == "kuangCheIdle")
        {
            m_view.m_kuangChe.movieClip.SetPlaySettings(0, -1, 0, 0);
        }
        else
        {
            m_view.m_kuangChe.movieClip.SetPlaySettings(0, -1, 1, 0);
        }
        m_view.m_kuangChe.movieClip.playing = true;
    }

    private void tipsButtonClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(86, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckGemLottery>(EventID.ACTIVITY_GEMDRAWDRAW_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBagData);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckGemLottery>(EventID.ACTIVITY_GEMDRAWDRAW_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBagData);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Idle clips and a first NPC line are set before the timer starts. timeNum 60 keeps the
        // tick sequence parked until a draw arrives.
        playEnd();
        kuangCheAni("kuangCheIdle");
        updateNpcChat();
        timeNum = 60;
        if (timer == null)
        {
            // One tick every 0.1 s, and all thresholds in TimeDownCallBack are in these units.
            // Close nulls the timer, so each Show after a Close creates a fresh one.
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 0.1f, TimeDownCallBack);
        }
        else
        {
            timer.Start();
        }
        // A null reply means a plain refresh: icons, activity, bag count and any rewards still
        // pending.
        updateView(null);
    }

    /// <summary>
    /// Handles both a refresh (obj null) and a lottery reply carrying RewardIds. It returns early
    /// when the view is hidden, so a reply that arrives then is not stored here.
    /// </summary>
    private void updateView(AckGemLottery obj)
    {
        if(!m_view.visible)
        {
            return;
        }
        if (obj == null)
        {
            timeNum = 60;
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon, ConfigAllControlVO.Gemstone10[0]);
            FGUIUtils.ShowItemIconById(m_view.m_itemIcon2, ConfigAllControlVO.Gemstone10[0]);
            m_view.m_itemIcon.data = ConfigAllControlVO.Gemstone10[0];
            m_view.m_itemIcon.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_itemIcon2.data = ConfigAllControlVO.Gemstone10[0];
            m_view.m_itemIcon2.onClick.Add(m_mainWindow.resourceIconClick);
            m_view.m_TenNumber.text = "x" + ConfigAllControlVO.Gemstone10[1];
            refreshActivity();
            refreshBagData();
            // Flushes the rewards of an interrupted draw at once and stops the cart transition
            // before the button state is reset.
            if (m_lotteryIdList != null)
            {
                showLotteryRewardTips();
                refreshBtn();
                m_view.m_tramcarAni.Stop(true, true);
            }
            m_isLotterying = false;
            return;
        }

        m_lotteryIdList.Clear();
        m_lotteryIdList.AddRange(obj.RewardIds);

        // With m_toggleAni selected the run is shortened: rewards show immediately and only the 4
        // s to 5.3 s part of the transition plays. That is the same window that ticks 40 to 53
        // cover in a full run.
        if (m_view.m_toggleAni.selected)
        {
            tramcarAniHookCom();
            m_view.m_tramcarAni.Stop();
            kuangCheAni("kuangCheIdle1");
            m_view.m_tramcarAni.Play(1, 0, 4, 5.3f, tramcarAniPlayCom);
            return;
        }

        // Full run: lock the button and set timeNum to 0, so TimeDownCallBack replays the cart and
        // NPC frames alongside the transition.
        m_isLotterying = true;
        refreshBtn();
        timeNum = 0;
        m_view.m_tramcarAni.Stop();
        kuangCheAni("kuangCheIdle");
        m_view.m_tramcarAni.Play(tramcarAniPlayCom);
    }

    /// <summary>
    /// Runs every 0.1 s. Example: a full draw sets timeNum to 0. At tick 2 (0.2 s) the cart
    /// switches clip, at 14 it moves, at 25 it comes back, at 41 (4.1 s) the rewards appear, and at
    /// 53 counting stops until the next draw.
    /// </summary>
    private void TimeDownCallBack(FixedTimer timer)
    {
        npcChatUpdateTime++;
        if (npcChatUpdateTime >= npcChatMaxTime)
        {
            updateNpcChat();
        }

        // The countdown only updates once refreshActivity has set isOverCon to 1.
        if (m_view.m_isOverCon.selectedIndex == 1 && m_activityInfo != null)
        {
            activityTimeAddUp++;
            if (activityTimeAddUp >= 10)
            {
                activityTimeAddUp = 0;
                m_view.m_txt_time.SetVar("time", Utils.TimeHourMinuteSec(m_activityInfo.NowRemainTime, false)).FlushVars();
            }
        }
        if (timeNum >= 53)
        {
            return;
        }
        timeNum++;
        if (timeNum <= 0)
        {
            kuangCheAni("kuangCheIdle");
            playEnd();
        }
        else if(timeNum == 2)
        {
            kuangCheAni("kuangCheIdle2");
        }
        else if(timeNum == 7)
        {
            npcChangeAni();
        }
        else if (timeNum == 14)
        {
            kuangCheAni("kuangCheMove");
        }
        else if (timeNum == 17)
        {
            playEnd();
        }
        else if (timeNum == 25)
        {
            kuangCheAni("kuangCheBack");
        }
        else if (timeNum == 40)
        {
            kuangCheAni("kuangCheIdle1");
        }
        else if (timeNum == 41)
        {
            tramcarAniHookCom();
        }
    }

    private void refreshBtn()
    {
        m_view.m_lotteryTenBtn.enabled = !m_isLotterying;
    }

    /// <summary>
    /// Runs when the transition ends. timeNum 60 parks the tick sequence and the cart returns to
    /// idle.
    /// </summary>
    private void tramcarAniPlayCom()
    {
        timeNum = 60;
        kuangCheAni("kuangCheIdle");
    }

    /// <summary>
    /// Shows each drawn reward and queues those whose first reward item is one of the ThreeGemstone
    /// IDs for a floating tip. It then clears the draw and unlocks the button; clearing here keeps
    /// showLotteryRewardTips from showing the same rewards again.
    /// </summary>
    private void tramcarAniHookCom()
    {
        for (int i = 0; i < m_lotteryIdList.Count; i++)
        {
            ConfigPlayGemstoneVO vo = HotSingleton<ConfigPlayGemstoneMgr>.Ins.getVO(m_lotteryIdList[i]);
            HotSingleton<TipsMgr>.Ins.ShowRewardTips(vo.randomReward);
            if (ConfigAllControlVO.ThreeGemstone.Contains(vo.randomReward[0][0]))
            {
                tips.Enqueue(vo.randomReward[0][0]);
                if (!isPlaying)
                {
                    ShowTips();
                }
            }
        }
        m_lotteryIdList?.Clear();
        m_isLotterying = false;
        refreshBtn();
    }

    /// <summary>
    /// Starts one tip per call. Existing tips slide up one item height, and a pooled or new item
    /// appears at a random x across m_gemTipsParent. When its rise finishes, ShowTips runs again,
    /// so the queue drains one item per move duration, and isPlaying clears once the queue is
    /// empty.
    /// </summary>
    private void ShowTips()
    {
        if(tips.Count > 0)
        {
            isPlaying = true;
            for(int i = 0; i < m_tipsPlayingList.Count; i++)
            {
                var temp = m_tipsPlayingList[i];
                temp.TweenMoveY(temp.position.y - temp.height, getAnimSpeed(false));
            }

            UI_gemTipsItem curTipsItem;
            if (m_tipsPlayingPool.Count > 0)
            {
                curTipsItem = m_tipsPlayingPool.Pop();
                curTipsItem.x = Utils.Rnd(m_view.m_gemTipsParent.x, m_view.m_gemTipsParent.x + m_view.m_gemTipsParent.width);
                curTipsItem.y = m_view.m_gemTipsParent.y;
            }
            else
            {
                GObject showItem = UIPackage.CreateObject("UI_LimitActivity", "gemTipsItem");
                m_view.AddChild(showItem);
                showItem.x = Utils.Rnd(m_view.m_gemTipsParent.x, m_view.m_gemTipsParent.x + m_view.m_gemTipsParent.width);
                showItem.y = m_view.m_gemTipsParent.y;
                curTipsItem = showItem as UI_gemTipsItem;
            }
            m_tipsPlayingList.Add(curTipsItem);
            int itemId = tips.Dequeue();
            FGUIUtils.ShowItemIcon(curTipsItem.m_itemIcon, FGUIUtils.GetItemIconId(itemId), IconType.PropItem);
            curTipsItem.visible = true;
            curTipsItem.TweenMoveY(curTipsItem.position.y - curTipsItem.height, getAnimSpeed(false)).OnComplete(() =>
            {
                ShowTips();
            });
            // The alpha tween to 1 over 0 s only acts as a timer. After the getAnimSpeed(true)
            // delay, its callback hides the item and returns it to the pool.
            curTipsItem.TweenFade(1, 0).SetDelay(getAnimSpeed(true)).OnComplete(() =>
            {
                for (int i = m_tipsPlayingList.Count - 1; i >= 0; i--)
                {
                    if (m_tipsPlayingList[i] == curTipsItem)
                    {
                        curTipsItem.visible = false;
                        m_tipsPlayingPool.Push(curTipsItem);
                        m_tipsPlayingList.RemoveAt(i);
                    }
                }
            });
        }
        else
        {
            isPlaying = false;
        }
    }

    /// <summary>
    /// Returns the move duration, or with isFade the on-screen delay, shrinking as more tips show.
    /// Below 2 tips: 0.1 s and 2 s; at 10 or more: 0.05 s and 1 s. In between, count = 10 - n: for
    /// n = 6, count 4 gives 0.05 + 4/8 * 0.05 = 0.075 s and 1 + 4/8 = 1.5 s, and n = 2 matches the
    /// slow values.
    /// </summary>
    private float getAnimSpeed(bool isFade)
    {
        if(m_tipsPlayingList.Count >= minSpeedCount)
        {
            if (m_tipsPlayingList.Count >= maxSpeedCount)
            {
                if (!isFade)
                {
                    return 0.05f;
                }
                return 1;
            }
            else
            {
                // count is a float, so count / 8 keeps its fraction instead of using integer
                // division.
                float count = maxSpeedCount - m_tipsPlayingList.Count;
                if (!isFade)
                {
                    return 0.05f + (count / (maxSpeedCount - minSpeedCount) * 0.05f);
                }
                return 1 + (count / (maxSpeedCount - minSpeedCount));
            }
        }
        else
        {
            if (!isFade)
            {
                return 0.1f;
            }
            return 2;
        }
    }

    private void refreshBagData()
    {
        if (!m_view.visible)
        {
            return;
        }
        var gemstone10 = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.Gemstone10[0]);
        m_view.m_number.text = gemstone10.ToString();
    }

    /// <summary>
    /// Picks a dialogue row by the total number of ThreeGemstone items in the bag. It takes the
    /// first row whose Quantity range [min, max) holds the total, or the last row in the table's
    /// value order if none does. It then sets the next interval in ticks and draws a weighted line
    /// from DialogueId pairs of language ID and weight.
    /// </summary>
    private void updateNpcChat()
    {
        npcChatUpdateTime = 0;
        long count = 0;
        for (int i = 0; i < ConfigAllControlVO.ThreeGemstone.Length; i++)
        {
            count += HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.ThreeGemstone[i]);
        }
        int weight = 0;
        for (int i = 0; i < npcDialogueVOList.Count; i++)
        {
            ConfigGemstoneNpcDialogueVO vo = npcDialogueVOList[i];
            if ((count >= vo.Quantity[0] && count < vo.Quantity[1]) || i == npcDialogueVOList.Count - 1)
            {
                npcChatMaxTime = Utils.Rnd(vo.Interval[0], vo.Interval[1]) * 10;
                for (int j = 0; j < vo.DialogueId.Count; j++)
                {
                    weight += vo.DialogueId[j][1];
                }
                // Example: weights 3 and 1 give a total of 4. An index from 0 to 2 picks the first
                // line, and 3 picks the second.
                int index = Utils.Rnd(0, weight);
                int weight2 = 0;
                for (int j = 0; j < vo.DialogueId.Count; j++)
                {
                    weight2 += vo.DialogueId[j][1];
                    if (index < weight2)
                    {
                        m_view.m_chatTouch.m_npcChat.text = FGUIUtils.FormatStringByLangID(vo.DialogueId[j][0]);
                        m_view.m_chatAni.Play();
                        return;
                    }
                }
                return;
            }
        }

    }
    /// <summary>
    /// Reloads the gem activity. Process is the progress count and Ext1 a comma list of taken
    /// reward IDs; entries that fail to parse are skipped.
    /// </summary>
    private void refreshActivity()
    {
        if (!m_view.visible)
        {
            return;
        }
        m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.GemActivity);
        int exterValue = m_activityInfo != null ? m_activityInfo.Process : 0;
        m_view.m_bar.m_num.text = exterValue.ToString();
        string[] cutList = m_activityInfo != null ? m_activityInfo.Ext1.Split(',') : new string[0];
        m_ids.Clear();
        for (int j = 0; j < cutList.Length; j++)
        {
            int temp;
            if (Int32.TryParse(cutList[j], out temp))
            {
                m_ids.Add(temp);
            }
        }
        // Setting numItems re-runs boxRenderer for every milestone with the new m_ids.
        m_view.m_boxList.numItems = m_rewards.Count;
        
        if (m_activityInfo != null)
        {
            m_view.m_isOverCon.selectedIndex = 0;
            // Ext3 is read as a millisecond timestamp. Once server time passes it, index 1
            // switches to a remaining-time countdown that TimeDownCallBack refreshes each second.
            if (!string.IsNullOrEmpty(m_activityInfo.Ext3) && Int64.Parse(m_activityInfo.Ext3) < HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms)
            {
                m_view.m_isOverCon.selectedIndex = 1;
            }
            if (m_view.m_isOverCon.selectedIndex == 0)
            {
                m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
                m_view.m_tipsText.text = FGUIUtils.FormatStringByLangID(111040);
            }
            else
            {
                activityTimeAddUp = 0;
                m_view.m_txt_time.SetVar("time", Utils.TimeHourMinuteSec(m_activityInfo.NowRemainTime, false)).FlushVars();
            }
        }
        updateBarShow();
    }

    /// <summary>
    /// Box styles stop at quality 4, so milestones from the fifth on share the last style. Effect 1
    /// marks a claimable box (not taken and progress reached), 2 a taken box, and 0 a box not yet
    /// reached.
    /// </summary>
    private void boxRenderer(int index, GObject obj)
    {
        UI_gemDrawBoxButton star = obj as UI_gemDrawBoxButton;
        int exterValue = m_activityInfo != null ? m_activityInfo.Process : 0;
        star.title = m_rewards[index].number.ToString();
        star.data = m_rewards[index];
        star.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        if (!m_ids.Contains(m_rewards[index].ID) && exterValue >= m_rewards[index].number)
        {
            star.m_effectCtrl.selectedIndex = 1;
        }
        else if (m_ids.Contains(m_rewards[index].ID))
        {
            star.m_effectCtrl.selectedIndex = 2;
        }
        else
        {
            star.m_effectCtrl.selectedIndex = 0;
        }
        star.onClick.Add(showReward);
    }
    /// <summary>
    /// Clicking a claimable box requests its reward; any other box opens the reward list preview.
    /// </summary>
    private void showReward(EventContext obj)
    {
        ConfigStoneGuaranteeVO re = obj.sender.data as ConfigStoneGuaranteeVO;
        if (re != null)
        {
            int exterValue = m_activityInfo != null ? m_activityInfo.Process : 0;
            if (!m_ids.Contains(re.ID) && exterValue >= re.number)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.GemActivity, re.ID);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>( re.reward, true);
            }
        }
    }

    /// <summary>
    /// Maps progress onto a bar whose scale is not the raw count. The first milestone takes 100
    /// units and each later gap gets an equal share of the rest. Example: milestones 50, 150, 300
    /// give a max of 300 and a share of 100. Progress 30 shows 100 / 50 * 30 = 60, and progress 200
    /// falls in gear 2, showing 100 + 2 * 100 + 100 / 150 * (200 - 300) = 233.3.
    /// </summary>
    private void updateBarShow()
    {
        double showLength = 100;
        double allValue = m_rewards[m_rewards.Count - 1].number;
        double averageShowLength = (allValue - showLength) / (m_rewards.Count - 1);
        double num = 0;
        m_view.m_bar.max = allValue;
        int exterValue = m_activityInfo != null ? m_activityInfo.Process : 0;
        if (exterValue >= allValue)
        {
            num = allValue;
        }
        else if (judgeGears(exterValue) == 0)
        {
            num = showLength / m_rewards[0].number * exterValue;
        }
        else
        {
            int a = judgeGears(exterValue);
            int averageValue = m_rewards[a].number - m_rewards[a - 1].number;
            num = showLength + a * averageShowLength + averageShowLength / averageValue * (exterValue - m_rewards[a].number);
        }
        m_view.m_bar.value = num;
    }

    /// <summary>
    /// Returns the index of the first milestone whose number is at least num, or 0 if there is
    /// none. updateBarShow handles progress at or above the last milestone before calling it.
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
    /// Without enough keys for one ten-draw, the click goes to the key's first acquisition route
    /// instead of sending a request.
    /// </summary>
    private void onClickLotteryTen()
    {
        if (HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.Gemstone10[0]) < ConfigAllControlVO.Gemstone10[1])
        {
            GetKeyClick(null);
            return;
        }
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqGemLottery(true);
    }
    private void npcTouchClick()
    {
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqGemMinerShopInfo();
    }

    /// <summary>
    /// Jumps to the first acquisition route configured for the key item; nothing happens if the
    /// item lists none.
    /// </summary>
    private void GetKeyClick(EventContext context)
    {
        int item = ConfigAllControlVO.Gemstone10[0];
        ConfigItemVO itemInfo = HotSingleton<ConfigItemMgr>.Ins.getVO(item);
        if ( itemInfo.haveAccess != null && itemInfo.haveAccess.Count > 0)
        {
            ConfigHaveAccessVO temp = HotSingleton<ConfigHaveAccessMgr>.Ins.getVO(itemInfo.haveAccess[0]);
            FGUIUtils.SkipEvent(temp.eventValue1, temp.eventType, itemInfo.diamondShopId);
        }
    }
    /// <summary>
    /// Shows all rewards of a draw whose animation has not reached tramcarAniHookCom yet, so Close
    /// or a refresh mid-animation does not lose them. It always ends with no draw pending.
    /// </summary>
    private void showLotteryRewardTips()
    {
        if (m_isLotterying && m_lotteryIdList != null)
        {
            for (int i = 0; i < m_lotteryIdList.Count; i++)
            {
                int id = m_lotteryIdList[i];
                ConfigPlayGemstoneVO vo = HotSingleton<ConfigPlayGemstoneMgr>.Ins.getVO(id);
                HotSingleton<TipsMgr>.Ins.ShowRewardTips(vo.randomReward);
            }
        }
        m_isLotterying = false;
        m_lotteryIdList?.Clear();
    }

    public override void Close()
    {
        base.Close();
        // Pending rewards are flushed before the timer is stopped and dropped.
        showLotteryRewardTips();
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }
}
