/*
 * Runs the lucky-egg draw page of the limited-time activity: it sends one- or ten-draw requests,
 * plays the egg and light animations for the result, and then shows the reward tips. It also draws
 * the progress bar and milestone boxes from the activity's progress, and shows the owned count of
 * the draw item. A repeating timer, started on the first update after opening and stopped in
 * Close, chases a glow around the lights, relaunches fireworks and rotates the displayed pet
 * model. The draw state is shared by updateView, eggAniPlayEnd, showTips and Close through
 * m_lotteryIdList and m_isLotterying.
 */
using System;
using System.Collections.Generic;
using ILGame;
using FairyGUI;
using ProtoVO;
using UI_LimitActivity;
using UnityEngine;
using BrinoVex;
using Zero;

public class LimitActivityChunJieEggView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityChunJieEggView m_view;
    private LimitActivityWindow m_mainWindow;
    /// <summary>
    /// True from the moment a draw result starts animating until showTips hands out its rewards;
    /// refreshBtn makes both buy buttons untouchable while it is set.
    /// </summary>
    private bool m_isLotterying = false;
    private ActivityInfo m_activityInfo;
    private List<int> m_ids = new List<int>();
    private List<ConfigQixiShopGuaranteeVO> m_rewards;
    /// <summary>
    /// Rewards of the latest draw response, keyed by draw config id with the amount as value;
    /// showTips and Close read and then empty it.
    /// </summary>
    private Dictionary<int, int> m_lotteryIdList = new Dictionary<int, int>();
    private List<List<int>> showRewardList = new List<List<int>>();
    private List<ConfigQixiDrawVO> qixiShopVOList;
    private List<UI_xinchunLightButton> xinchunLightList = new List<UI_xinchunLightButton>();
    private int nowPlayerAniIndex;
    private int indexNum = 0;
    private bool isTen = false;
    /// <summary>
    /// Non-null only while the page is open; updateView uses null to know that the lights,
    /// fireworks and pet loop still need to be started.
    /// </summary>
    private FixedTimer timer;
    /// <summary>
    /// Index of the next light to glow on a timer tick; it wraps from the last light back to 0.
    /// </summary>
    private int timeNum = 0;
    private bool isStopAnimation = false;
    private List<GMovieClip> fireworksList = new List<GMovieClip>();
    /// <summary>
    /// Number of fireworks still playing; each one's play-end handler lowers it, and the timer
    /// starts a new set of three when it reaches 0.
    /// </summary>
    private int fireworksNum;
    private int manianIndex;
    /// <summary>
    /// Timer ticks since the pet model last changed; at manianRotate (50) ticks playerMaNianModel
    /// shows the next pet and resets it.
    /// </summary>
    private int manianTime;
    private int manianRotate = 50;
    private UIModel model;
    private ConfigEnemyBaseVO nowEnemyBaseMaNianData;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityChunJieEggView;
        m_rewards = HotSingleton<ConfigQixiShopGuaranteeMgr>.Ins.getList();
        qixiShopVOList = HotSingleton<ConfigQixiDrawMgr>.Ins.getQixiDrawVOList();
        m_view.m_buyOneButton.onClick.Add(buyOneButtonClick);
        m_view.m_buyTenButton.onClick.Add(buyTenButtonClick);
        m_view.m_getKeyTxt.onClick.Add(GetKeyClick);
        m_view.m_boxList.itemRenderer = boxRenderer;
        m_view.m_mapButton.onClick.Add(goPetMap);
        m_view.m_eggIcon.onClick.Add(qixiBoxItemClick);
        m_view.m_eggAni.onClick.Add(qixiBoxItemClick);
        xinchunLightList.Clear();
        // Wires up the 44 lights named light1 to light44 and gives neighbours alternating flicker
        // types: even indices take type 1, odd take type 0. The draw animations and eggAniPlayEnd
        // later pick each light's animation or glow by this type.
        for (int i = 0; i < 44; i++)
        {
            int num = i + 1;
            UI_xinchunLightButton light = m_view.GetChild("light" + num) as UI_xinchunLightButton;
            if (i % 2 == 0)
            {
                light.m_flickerType.selectedIndex = 1;
            }
            else
            {
                light.m_flickerType.selectedIndex = 0;
            }
            xinchunLightList.Add(light);
        }

        m_view.m_eggAni.movieClip.onPlayEnd.Add(eggAniPlayEnd);
        fireworksList.Clear();
        for (int i = 0; i < 7; i++)
        {
            int num = i + 1;
            GMovieClip fire = m_view.m_bg.GetChild("bgAni" + num) as GMovieClip;
            // Because fire is declared inside the loop, each handler hides its own clip. It also
            // lowers the count of fireworks still playing.
            fire.onPlayEnd.Add(() =>
            {
                fire.visible = false;
                fireworksNum--;
            });
            fireworksList.Add(fire);
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckLoverMysteryBox>(EventID.ACTIVITY_BUYBOXGET_UPDATE,updateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBagData);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckLoverMysteryBox>(EventID.ACTIVITY_BUYBOXGET_UPDATE,updateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBagData);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // A null response means "opened, not a draw result", so updateView only sets up icons and
        // resets the draw controls.
        updateView(null);
    }

    private void updateView(AckLoverMysteryBox obj)
    {
        if (!m_view.visible)
        {
            return;
        }
	    
        // The light chase, fireworks and pet rotation start only once per opening, because Close
        // clears timer again.
        if (timer == null)
        {
            timeNum = 0;
            resetFireworks();
            manianIndex = 0;
            playerMaNianModel();
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer( 0, 0.1f, TimeDownCallBack);
        }

        if (obj == null)
        {
            // The cost icons and titles come from ConfigQixiDraw1 and ConfigQixiDraw10 as [item
            // id, cost]. For example, a cost of 10 gives the ten-draw button the title "x10".
            if (qixiShopVOList.Count >= 2)
            {
                FGUIUtils.ShowItemIconById(m_view.m_itemIcon, ConfigAllControlVO.ConfigQixiDraw1[0],IconType.PropItem);
                FGUIUtils.ShowItemIconById(m_view.m_buyOneButton.m_itemicon,ConfigAllControlVO.ConfigQixiDraw1[0] , IconType.PropItem);
                FGUIUtils.ShowItemIconById(m_view.m_buyTenButton.m_itemicon,ConfigAllControlVO.ConfigQixiDraw10[0] , IconType.PropItem);
                m_view.m_itemIcon.data = ConfigAllControlVO.ConfigQixiDraw1[0];
                m_view.m_itemIcon.onClick.Add(m_mainWindow.resourceIconClick);
                m_view.m_buyOneButton.title = "x" + ConfigAllControlVO.ConfigQixiDraw1[1];
                m_view.m_buyTenButton.title = "x" + ConfigAllControlVO.ConfigQixiDraw10[1];
                refreshActivity();
                refreshBagData();
            }
            m_isLotterying = false;
            m_view.m_lotteryType.selectedIndex = 0;
            m_view.m_isSkipCon.selectedIndex = 0;
            return;
        }

        // Rebuilds the result from the response's Reward list. Dictionary.Add throws if the same
        // AttrKey appears twice in one response.
        m_lotteryIdList.Clear();
        for (int i = 0; i < obj.Reward.Count; i++)
        {
            m_lotteryIdList.Add(obj.Reward[i].AttrKey, obj.Reward[i].AttrValue);
        }

        // With the skip toggle on, the egg and lights still play once, but the tips appear at
        // once. eggAniPlayEnd then only turns the lights off, because isStopAnimation stops it
        // from starting the lottery-icon animation.
        isStopAnimation = m_view.m_toggleAni.selected;
        isTen = obj.IsTen;
        if (isStopAnimation)
        {
            m_view.m_isSkipCon.selectedIndex = 2;
            m_view.m_eggAni.movieClip.SetPlaySettings(0, -1, 1, 0);
            m_view.m_eggAni.playing = true;
            for (int i = 0; i < xinchunLightList.Count; i++)
            {
                UI_xinchunLightButton ui_ = xinchunLightList[i];
                if (ui_.m_flickerType.selectedIndex == 0)
                {
                    ui_.m_ani1.Play();
                }
                else
                {
                    ui_.m_ani2.Play();
                }
            }
            showTips();
            refreshBtn();
            return;
        }

        // An empty reward list leaves the buttons and animations as they are.
        if (m_lotteryIdList.Count > 0)
        {
            m_isLotterying = true;
            refreshBtn();

	        updateAni();
        }
    }

    private void updateAni()
    {
        // Skip state 1 marks the full animation. The egg clip is rewound to play once, and its end
        // triggers eggAniPlayEnd.
        m_view.m_isSkipCon.selectedIndex = 1;
        m_view.m_eggAni.movieClip.SetPlaySettings(0, -1, 1, 0);
        m_view.m_eggAni.playing = true;
        for (int i = 0; i < xinchunLightList.Count; i++)
        {
            UI_xinchunLightButton ui_ = xinchunLightList[i];
            if (ui_.m_flickerType.selectedIndex == 0)
            {
                ui_.m_ani1.Play();
            }
            else
            {
                ui_.m_ani2.Play();
            }
        }
    }

    //蛋播完
    private void eggAniPlayEnd()
    {
        // Fires for both the skipped and the full draw. It hides each light's glow, choosing
        // m_light0 or m_light1 by the light's flicker type.
        m_view.m_isSkipCon.selectedIndex = 0;
        for (int i = 0; i < xinchunLightList.Count; i++)
        {
            UI_xinchunLightButton ui_ = xinchunLightList[i];
            if (ui_.m_flickerType.selectedIndex == 0)
            {
                ui_.m_light0.visible = false;
            }
            else
            {
                ui_.m_light1.visible = false;
            }
        }
        if (!isStopAnimation){
            // Lottery type 2 shows the ten-draw icon and 1 the single-draw icon. When that clip
            // ends, the tips are shown, the buttons are re-enabled and the type goes back to 0.
            m_view.m_lotteryType.selectedIndex = isTen ? 2 : 1;
            m_view.m_lotteryIcon.movieClip.SetPlaySettings(0, -1, 1, 0);
            m_view.m_lotteryIcon.movieClip.playing = true;
            m_view.m_lotteryIcon.movieClip.onPlayEnd.Add(() =>
            {
                showTips();
                refreshBtn();
                m_view.m_lotteryType.selectedIndex = 0;
            });
        }
    }

    private void showTips()
    {
        // Shows one reward tip per drawn entry. The item id and third field come from the first
        // row of that draw config's randomReward, and the amount comes from the response. Entries
        // whose config ID is 2 also open the reward window with the mecha type.
        foreach (var m_item in m_lotteryIdList)
        {
            ConfigQixiDrawVO configVo = HotSingleton<ConfigQixiDrawMgr>.Ins.getVO(m_item.Key);
            showRewardList.Clear();
            showRewardList.Add(new List<int>() {configVo.randomReward[0][0],m_item.Value,configVo.randomReward[0][2]});
            HotSingleton<TipsMgr>.Ins.ShowRewardTips(showRewardList);
            if (configVo.ID == 2)
            {
                CommonConfigItemData itemData = new CommonConfigItemData();
                itemData.Creation(configVo.randomReward[0][0],0,m_item.Value,0,configVo.randomReward[0][2]);
                Singleton<WindowManager>.Instance.Open<RewardTipsWindow>(itemData,(int)RewardTypeData.mecha);
            }
        }
	    
        // Emptying the result and clearing the flag here keeps Close from handing out the same
        // rewards a second time.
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
        if (!m_view.visible)
        {
            return;
        }

        m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.QiXiBox);
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        m_view.m_bar1.m_num.text = process.ToString();
        // Ext1 lists the ids of milestone boxes already claimed, separated by commas. Entries that
        // are not numbers are skipped, and with no activity info the list stays empty.
        string[] strArray = m_activityInfo != null ? m_activityInfo.Ext1.Split(',') : new string[0];
        m_ids.Clear();
        for (int i = 0; i < strArray.Length; i++)
        {
            if (int.TryParse(strArray[i], out int id))
            {
                m_ids.Add(id);
            }
        }
        m_view.m_boxList.numItems = m_rewards.Count;
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time",Utils.ReturnActivityTime(m_activityInfo.StartTime,m_activityInfo.EndTime)).FlushVars();
        }
        updateBarShow();
    }

    private void boxRenderer(int index, GObject obj)
    {
        UI_LotteryBox5 box = obj as UI_LotteryBox5;
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        box.title = m_rewards[index].number.ToString();
        box.data = m_rewards[index];
        // The quality frame follows the box position, capped at 4, so every box from the fifth on
        // shares the top frame.
        box.m_boxQuityCon.selectedIndex = index > 4 ? 4 : index;
        // Effect state 1 means claimable (progress reached, not yet claimed), 2 means claimed, and
        // 0 means not reached. For example, with progress 60 an unclaimed box needing 50 gets
        // state 1.
        if (m_ids.Contains(m_rewards[index].ID) == false && process >= m_rewards[index].number)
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

    private void showReward(EventContext obj)
    {
        ConfigQixiShopGuaranteeVO vo = (obj.sender as GComponent).data as ConfigQixiShopGuaranteeVO;
        if (vo != null)
        {
            int process = m_activityInfo != null ? m_activityInfo.Process : 0;
            // A box in the claimable state sends a claim request. Any other box only previews its
            // reward list.
            if (m_ids.Contains(vo.ID) == false && process >= vo.number)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward( (int)ActivityType.QiXiBox,vo.ID);
                return;
            }
            Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(vo.reward,true);
        }
    }

    /// <summary>
    /// Maps progress onto the bar piece by piece, so that the first milestone sits at 115 and the
    /// rest are evenly spaced up to the last milestone's number, which is also the bar maximum. For
    /// example, with milestones 20, 50, 100 and 200, each step is (200-115)/3 ≈ 28.33. Progress 10
    /// gives 115/20*10 = 57.5. Progress 35 falls in step 1, which spans 30, so it gives
    /// 115+28.33-(28.33/30)*15 ≈ 129.17. Progress of 200 or more fills the bar.
    /// </summary>
    private void updateBarShow()
    {
        double min = 115;
        double max = m_rewards[m_rewards.Count - 1].number;
        double gearsNum = (max - min) / (m_rewards.Count - 1);
        double num = 0;
        m_view.m_bar1.max = max;
        int process = m_activityInfo != null ? m_activityInfo.Process : 0;
        if (process >= max)
        {
            num = max;
        }
        else if (judgeGears(process) == 0)
        {
            num = min / m_rewards[0].number * process;
        }
        else
        {
            int index = judgeGears(process);
            int gapNum = m_rewards[index].number - m_rewards[index - 1].number;
            num = min + index * gearsNum + (gearsNum / gapNum) * (process - m_rewards[index].number);
        }
        m_view.m_bar1.value = num;
    }

    /// <summary>
    /// Returns the index of the first milestone whose number is at least num, and 0 when none is.
    /// updateBarShow handles progress at or past the last milestone before calling this.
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
        if (!m_view.visible)
        {
            return;
        }
	    
        long count = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.ConfigQixiDraw1[0]);

        m_view.m_number.text = count.ToString();
    }

    private void GetKeyClick(EventContext context)
    {
        int itemType = ConfigAllControlVO.ConfigQixiDraw1[0];
        ConfigItemVO configVo = HotSingleton<ConfigItemMgr>.Ins.getVO(itemType);
        // Only the item's first access entry is used to jump to where the draw item can be
        // obtained.
        if (configVo.haveAccess != null && configVo.haveAccess.Count > 0)
        {
            ConfigHaveAccessVO configVo2 = HotSingleton<ConfigHaveAccessMgr>.Ins.getVO(configVo.haveAccess[0]);
            FGUIUtils.SkipEvent(configVo2.eventValue1,configVo2.eventType,configVo.diamondShopId);
        }
    }

    private void buyOneButtonClick()
    {
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLoverMysteryBox(false);
    }

    private void buyTenButtonClick()
    {
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLoverMysteryBox(true);
    }

    private void qixiBoxItemClick()
    {
        Singleton<WindowManager>.Instance.Open<QiXiMysteryBoxPopWindow>();
    }

    /// <summary>
    /// Runs on each timer tick: it glows the next light in order and replaces the fireworks once
    /// all three have finished. After 50 ticks it changes the pet model.
    /// </summary>
    private void TimeDownCallBack(FixedTimer timer)
    {
        xinchunLightList[timeNum].m_ani3.Play();
        timeNum++;
        if (timeNum > xinchunLightList.Count - 1)
        {
            timeNum = 0;
        }

        if (fireworksNum <= 0)
        {
            resetFireworks();
        }
        manianTime++;
        if (manianTime >= manianRotate)
        {
            playerMaNianModel();
        }
    }

    private void playerMaNianModel()
    {
        manianTime = 0;
        // ConfigQixiPetModel lists enemy config ids that are shown in turn. The index is advanced
        // after use and wraps to 0 after the last entry.
        int typeIndex = ConfigAllControlVO.ConfigQixiPetModel[manianIndex];
        nowEnemyBaseMaNianData = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(typeIndex);
        if (nowEnemyBaseMaNianData != null)
        {
            // The model is created once and then only has its animation swapped for later pets.
            if (model == null)
            {
                model = m_mainWindow.AddAnimator((uint) nowEnemyBaseMaNianData.petSkin, m_view.m_petModel);
            }
            else
            {
                model.SetAnimation((uint) nowEnemyBaseMaNianData.petSkin);
            }
            // manianIndex is still the index of the pet being shown here, so every pet from the
            // fifth entry on sets m_isConceal to 1.
            m_view.m_isConceal.selectedIndex = manianIndex > 3 ? 1 : 0;
            m_view.m_petName.SetVar("name", FGUIUtils.FormatStringByLangID(nowEnemyBaseMaNianData.name)).FlushVars();
        }
        manianIndex++;
        if (manianIndex > ConfigAllControlVO.ConfigQixiPetModel.Length - 1)
        {
            manianIndex = 0;
        }
    }

    private void goPetMap()
    {
        if (nowEnemyBaseMaNianData != null)
        {
            // Opens the pet atlas for whichever pet the rotation is currently showing.
            Singleton<WindowManager>.Instance.Open<PetAtlasNewWindow>(nowEnemyBaseMaNianData.PetType);
        }
    }

    private HashSet<int> numbers = new HashSet<int>();
    private void resetFireworks()
    {
        // Draws random indices until three different ones are collected, then rewinds and plays
        // those three of the seven background clips.
        fireworksNum = 3;
        numbers.Clear();
        while (numbers.Count < 3)
        {
            numbers.Add(Utils.Rnd(0, 7));
        }

        foreach (int i in numbers)
        {
            fireworksList[i].SetPlaySettings(0, -1, 1, 0);
            fireworksList[i].visible = true;
            fireworksList[i].playing = true;
        }
    }

    public override void Close()
    {
        // Closing during a draw animation still shows the pending reward tips and clears the draw
        // state, so the rewards are not left unshown.
        if (m_isLotterying && m_lotteryIdList != null)
        {
            foreach (var item in m_lotteryIdList)
            {
                ConfigQixiDrawVO configVo = HotSingleton<ConfigQixiDrawMgr>.Ins.getVO(item.Key);
                showRewardList.Clear();
                showRewardList.Add(new List<int>() {configVo.randomReward[0][0],item.Value,configVo.randomReward[0][2]});
                HotSingleton<TipsMgr>.Ins.ShowRewardTips(showRewardList);
                if (configVo.ID == 2)
                {
                    CommonConfigItemData itemData = new CommonConfigItemData();
                    itemData.Creation(configVo.randomReward[0][0],0,item.Value,0,configVo.randomReward[0][2]);
                    Singleton<WindowManager>.Instance.Open<RewardTipsWindow>(itemData,(int)RewardTypeData.mecha);
                }
            }
            m_lotteryIdList.Clear();
            m_isLotterying = false;
            refreshBtn();
        }
        // Stopping and clearing the timer lets the next updateView start the lights, fireworks and
        // pet rotation afresh.
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }

        base.Close();
    }
}
