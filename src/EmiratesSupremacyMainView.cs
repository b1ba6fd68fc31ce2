/*
 * Builds the main tab of the EmiratesSupremacy window: the rule tips, the participation reward
 * list, and the join, help and rank buttons. EmiratesSupremacyWindow creates it, calls Init with
 * its own UI and itself, and forwards AddListener, RemoveListener and Close. Each
 * ACTIVITY_CHIEFUI_UPDATE event runs RefreshView. RefreshView writes the fight and point values,
 * sets the camp page from the stored ChiefId, and starts a one-second countdown from
 * BattleCountDown. The countdown hides the entry time group when it reaches zero.
 */
using FairyGUI;
using ILGame;
using UI_EmiratesSupremacy;
using UnityEngine;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class EmiratesSupremacyMainView : UIViewBase
{
    private UI_EmiratesSupremacyWindow emiratesSupremacyWindowUI;
    private EmiratesSupremacyWindow emiratesSupremacyWindow;
    private UI_EmiratesSupremacyMainView emiratesSupremacyMainViewUI;
    private RankPlayerInfo myInfo;
    private RankingType myInfoChiefID;
    private int currentSelect = -1;
    /// <summary>
    /// Rows of three ints, passed in column order 0, 1, 2 to CreateItemData; the row count sets the
    /// list size.
    /// </summary>
    private int[,] reward;
    /// <summary>
    /// Countdown timer, created by SetTimer only while null and cleared when sec reaches zero or
    /// the view closes.
    /// </summary>
    private Zero.FixedTimer m_timer;
    /// <summary>
    /// Seconds left before entry, -1 until the first RefreshView.
    /// </summary>
    private int sec = -1;

    /// <summary>
    /// base.Init runs first so the parent window and its UI object can be fetched; the main view UI
    /// is that window's m_mainView.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        emiratesSupremacyWindow = this.getWindow<EmiratesSupremacyWindow>();
        emiratesSupremacyWindowUI = this.getUiWindow<UI_EmiratesSupremacyWindow>();
        emiratesSupremacyMainViewUI = emiratesSupremacyWindowUI.m_mainView;
        InitView();
    }

    private void InitView()
    {
        // InitData must come before InitList, because InitList reads reward.GetLength(0).
        InitData();
        InitBtns();
        InitList();
        InitTips();
    }

    /// <summary>
    /// The first five children get fixed title and content pairs by position; a sixth or later
    /// child keeps its own text.
    /// </summary>
    private void InitTips()
    {
        for (int i = 0; i < emiratesSupremacyMainViewUI.m_tipsList.GetChildren().Length; i++)
        {
            UI_RuleTipsCom com = emiratesSupremacyMainViewUI.m_tipsList.GetChildAt(i) as UI_RuleTipsCom;
            if (i == 0)
            {
                com.m_title.text = FGUIUtils.GetStringByLangID(730108);
                com.m_content.text = FGUIUtils.GetStringByLangID(730109);
            }
            else if (i == 1)
            {
                com.m_title.text = FGUIUtils.GetStringByLangID(752054);
                com.m_content.text = FGUIUtils.GetStringByLangID(752055);
            }
            else if (i == 2)
            {
                com.m_title.text = FGUIUtils.GetStringByLangID(730110);
                com.m_content.text = FGUIUtils.GetStringByLangID(730111);
            }
            else if (i == 3)
            {
                com.m_title.text = FGUIUtils.GetStringByLangID(730112);
                com.m_content.text = FGUIUtils.GetStringByLangID(730113);
            }
            else if (i == 4)
            {
                com.m_title.text = FGUIUtils.GetStringByLangID(730114);
                com.m_content.text = FGUIUtils.GetStringByLangID(730115);
            }
        }
    }

    private void InitList()
    {
        emiratesSupremacyMainViewUI.m_rewardList.itemRenderer = RewardRender;
        emiratesSupremacyMainViewUI.m_rewardList.numItems = reward.GetLength(0);
    }

    /// <summary>
    /// Each row becomes an Item, which is stored in item.data so onClickItem can read it back.
    /// </summary>
    private void RewardRender(int index, FairyGUI.GObject item)
    {
        UI_Public.UI_PublicItem publicItem = item as UI_Public.UI_PublicItem;
        Item itemInfo = FGUIUtils.CreateItemData(reward[index, 0], reward[index, 1], reward[index, 2]);
        item.data = itemInfo;
        FGUIUtils.SetPublicItem(publicItem, itemInfo);
        item.onClick.Add(onClickItem);
    }

    /// <summary>
    /// Reads the Item that RewardRender stored on the clicked row and passes its ConfigId to the
    /// tip panel together with context.data.
    /// </summary>
    private void onClickItem(EventContext context)
    {
        Item item = (Item) ((GObject) context.sender).data;
        ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
    }

    private void InitBtns()
    {
        emiratesSupremacyMainViewUI.m_joinBtn.onClick.Add(JoinClick);
        emiratesSupremacyMainViewUI.m_tipsBtn.onClick.Add(ShowTips);
        emiratesSupremacyMainViewUI.m_rankBtn.onClick.Add(emiratesSupremacyWindow.ShowRank);
    }

    private void ShowTips()
    {
        TipsMgr.Ins.OpenPopup(57, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /// <summary>
    /// With a camp set and CheckChief false, the enter-map request is sent and the window closes;
    /// the else branch then closes it only if CheckChief now returns true. With no camp, a player
    /// below ChiefNeedLevel gets a tip, and everyone else opens SelectEmiratesSupremacyWindow with
    /// 0.
    /// </summary>
    private void JoinClick(EventContext context)
    {
        var info = ChiefModel.Ins.ackChiefMyInfo;
        if (info != null && info.ChiefId != 0)
        {
            if (ChiefModel.Ins.CheckChief() == false)
            {
                ProxyMgr.Ins.chiefProxy.ReqChiefEnterMap();
                WindowManager.Instance.Close<EmiratesSupremacyWindow>();
            }
        }

        if (info == null || info.ChiefId == 0)
        {
            int needLevel = ConfigMiscellaneousVO.ChiefNeedLevel;
            if (PlayerModel.Ins.PlayerData.TotalLevel < needLevel)
            {
                TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(ConfigMiscellaneousVO.ChiefNotLevelTips), TipsViewType.WordTips);
                return;
            }
            WindowManager.Instance.Open<SelectEmiratesSupremacyWindow>(0);
        }
        else
        {
            if (ChiefModel.Ins.CheckChief())
            {
                WindowManager.Instance.Close<EmiratesSupremacyWindow>();
            }
        }
    }

    private void InitData()
    {
        reward = ConfigMiscellaneousVO.ParticipateReward;
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<ProtoVO.AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateMyInfo);
        EventDispatcher.AddEventListener<ProtoVO.AckChief>(EventID.ACTIVITY_CHIEFUI_UPDATE, RefreshView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<ProtoVO.AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateMyInfo);
        EventDispatcher.RemoveEventListener<ProtoVO.AckChief>(EventID.ACTIVITY_CHIEFUI_UPDATE, RefreshView);
        base.RemoveListener();
    }

    private void UpdateMyInfo(ProtoVO.AckChiefMyInfo obj)
    {
        
    }

    public override void Close()
    {
        clearTimer();
        base.Close();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    /// <summary>
    /// The point value and camp page come from ChiefModel's stored info, which must be non-null
    /// here; the camp controller page equals ChiefId.
    /// </summary>
    public void RefreshView(ProtoVO.AckChief info)
    {
        ProtoVO.AckChiefMyInfo myInfo = ChiefModel.Ins.ackChiefMyInfo;
        RefreshList();
      emiratesSupremacyMainViewUI.m_myFightText.SetVar("fightNum",info.Fight.ToString()).FlushVars();
      // The member count text is filled but kept hidden.
      emiratesSupremacyMainViewUI.m_myCampNum.visible = false;
      emiratesSupremacyMainViewUI.m_myCampNum.SetVar("peopleNum",info.ChiefMember.ToString()).FlushVars();
      emiratesSupremacyMainViewUI.m_myPointText.SetVar("pointNum", myInfo.Point.ToString()).FlushVars();
      emiratesSupremacyMainViewUI.m_campCtr.selectedIndex = myInfo.ChiefId;
      // For example, BattleCountDown 0 hides the group at once; a positive value shows it, and the
      // timer then counts it down.
      sec = info.BattleCountDown;
        emiratesSupremacyMainViewUI.m_intoTimeText.SetVar("time", Utils.TimeMinuteSec(sec)).FlushVars();
        emiratesSupremacyMainViewUI.m_enterTimeGroup.visible = sec > 0;
      // An existing timer is not restarted, so a later update only resets sec and the running
      // timer continues from there.
      SetTimer();
}
    
    private void SetTimer()
    {
        if (m_timer == null)
        {
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, TimeOutCallBack);
        }
    }

    /// <summary>
    /// Starting from sec 3, the ticks show 2 and then 1; the next tick reaches 0, stops the timer
    /// and hides the group.
    /// </summary>
    private void TimeOutCallBack(Zero.FixedTimer obj)
    {
        sec --;
        if (sec <= 0)
        {
            clearTimer();
            emiratesSupremacyMainViewUI.m_enterTimeGroup.visible = false;
        }
        else
        {
            emiratesSupremacyMainViewUI.m_enterTimeGroup.visible = true;
            emiratesSupremacyMainViewUI.m_intoTimeText.SetVar("time", Utils.TimeMinuteSec(sec)).FlushVars();
        }
    }

    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    /// <summary>
    /// Resetting numItems renders the reward rows again from the same reward table.
    /// </summary>
    private void RefreshList()
    {
        emiratesSupremacyMainViewUI.m_rewardList.numItems = reward.GetLength(0);
    }
}
