/*
 * Shows the referral panel of the welfare window, with two reward lists: rewards for a number of
 * successful referrals (config type 1) and new-player rewards for reaching a level (config type
 * 2). Init splits the config table once and wires the UI. Show asks the server for referral info,
 * and the ACTIVITY_RECOMMENDCODEALLINFO_UPDATE event then runs RefreshView. RefreshView copies the
 * ack from ActivityModel into cmdInfo, rebuilds the claimed-id lists, works out button and red-dot
 * state, and re-renders. The view's m_stateCtr selects the tab (0 referral-count rewards, 1
 * new-player rewards), and both judgeAwardIsGet and CheckReward read it, so any tab change must
 * re-render the lists.
 */
using System;
using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;

public class RecommendView : UIViewBase {
    /// <summary>
    /// Payload stored on each rendered reward icon, so that onClickItem can recover the item data,
    /// its claim state and its config from the click sender alone.
    /// </summary>
    public class RecommendRewardItem {
        public Item itemData;
        /// <summary>
        /// Holds the judgeAwardIsGet result from the moment the row was rendered, so it stays stale
        /// until the list is rendered again.
        /// </summary>
        public int state;
        public ConfigRecommendVO cfg;
    }

    private WelfareWindow limitActivitiesWindow;

    private UI_Welfare.UI_WelfareWindow limitActivitiesWindowUI;
    private UI_Welfare.UI_RecommendView recommendViewUI;

    /// <summary>
    /// Set only in RefreshData from ActivityModel and null until the first server update, which is
    /// why CopyBtn and StageChange check it.
    /// </summary>
    private AckReferralUsersInfo cmdInfo;

    private Dictionary<int, ConfigRecommendVO> tabDic;

    private List<ConfigRecommendVO> recommendCountDataList; //推荐奖励列表
    private List<ConfigRecommendVO> newPeopleCountDataList; //新人奖励列表
    private List<int> newRoleConfigList; //已经领取的新人奖励列表
    private List<int> awardCountconfigIdList; //已经领取的积分奖励列表

    private bool haveNewRed; //新人奖励有红点
    private bool countRed; //人数红点

    /// <summary>
    /// InitData runs first so the config lists exist before InitView wires the renderers that index
    /// them.
    /// </summary>
    public override void Init(FairyGUI.GComponent ui, UIWindowBase window) {
        InitData();
        InitView(ui, window);
    }

    /// <summary>
    /// Splits the config table by type; entries of any type other than 1 or 2 appear in neither
    /// list, and row order follows the dictionary's enumeration order.
    /// </summary>
    private void InitData() {
        newRoleConfigList = new List<int>();
        awardCountconfigIdList = new List<int>();
        tabDic = HotSingleton<ConfigRecommendMgr>.Ins.GetAllTabel();
        recommendCountDataList = new List<ConfigRecommendVO>();
        newPeopleCountDataList = new List<ConfigRecommendVO>();
        foreach (var item in tabDic.Values) {
            if (item.type == 1) {
                recommendCountDataList.Add(item);
            } else if (item.type == 2) {
                newPeopleCountDataList.Add(item);
            }
        }
        Log.Zero2("初始化数据完毕");
    }

    public override void AddListener() {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_RECOMMENDCODEALLINFO_UPDATE, RefreshView);
        base.AddListener();
    }

    public override void RemoveListener() {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_RECOMMENDCODEALLINFO_UPDATE, RefreshView);
        base.RemoveListener();
    }

    private void InitView(FairyGUI.GComponent ui, UIWindowBase window) {
        base.Init(ui, window);

        limitActivitiesWindow = getWindow<WelfareWindow>();
        limitActivitiesWindowUI = getUiWindow<UI_Welfare.UI_WelfareWindow>();
        // Sub-component of the shared welfare window; every later UI access in this view goes
        // through it.
        recommendViewUI = limitActivitiesWindowUI.m_RecommendView;

        InitBtns();
        InitList();
        InitTips();
    }

    /*初始化界面不会变化的提示文字*/

    private void InitTips() {
        recommendViewUI.m_awardTips.text = FGUIUtils.GetStringByLangID(60098);
        recommendViewUI.m_recommendedTips.text = FGUIUtils.GetStringByLangID(60099);
        recommendViewUI.m_littleTips.text = FGUIUtils.GetStringByLangID(60100);

    }

    private void InitList() {
        recommendViewUI.m_newPeopleAwardList.itemRenderer = newPeopleAwardRender;
        // Virtual lists reuse item objects across rows, so each renderer must reset every
        // controller and text it uses rather than rely on earlier values.
        recommendViewUI.m_newPeopleAwardList.SetVirtual();
        recommendViewUI.m_recommendAwardCountList.itemRenderer = recommendAwardCountRender;
        recommendViewUI.m_recommendAwardCountList.SetVirtual();
    }

    //推荐奖励列表每一项的渲染方法
    private void recommendAwardCountRender(int index, FairyGUI.GObject obj) {
        var item = obj as UI_Welfare.UI_recommendAwardItem;
        var config = recommendCountDataList[index];
        // Item layout 0 is the referral-count layout; newPeopleAwardRender uses 2 for its first
        // row and 1 for the rest.
        item.m_stateCtr.selectedIndex = 0;
        // judgeAwardIsGet reads the view's tab controller, not this item's m_stateCtr, so a row's
        // state depends on which tab is open when it renders.
        item.m_isGet.selectedIndex = judgeAwardIsGet(config);
        item.m_countAward.SetVar("invitationNum", config.companion + "").FlushVars();
        var itemInfo = item.m_generalItem as UI_Public.UI_PublicItem;
        // Only the first reward entry of the config is shown; its three values are passed in order
        // to CreateItemData.
        List<int> reward = config.reward[0];
        var itemData = FGUIUtils.CreateItemData(reward[0], reward[1], reward[2]);
        var recommendData = new RecommendRewardItem();
        recommendData.state = item.m_isGet.selectedIndex;
        recommendData.itemData = itemData;
        recommendData.cfg = config;
        itemInfo.data = recommendData;
        FGUIUtils.SetPublicItem(itemInfo, itemData, "", true);
        // Remove before Add keeps exactly one handler on an item object that the virtual list
        // reuses for many rows.
        itemInfo.onClick.Remove(onClickItem);
        itemInfo.onClick.Add(onClickItem);
    }

    /*新人奖励列表每一项的渲染方法*/
    private void newPeopleAwardRender(int index, FairyGUI.GObject obj) {
        var item = obj as UI_Welfare.UI_recommendAwardItem;
        var config = newPeopleCountDataList[index];
        // The first new-player row shows fixed language text in layout 2, while later rows use
        // layout 1 with TurnLevel and Level filled into m_newAward.
        item.m_stateCtr.selectedIndex = index == 0 ? 2 : 1;
        item.m_isGet.selectedIndex = judgeAwardIsGet(config);
        if (index == 0) {
            item.m_newPeopleOneText.text = FGUIUtils.GetStringByLangID(730043);
        } else {
            item.m_newAward.SetVar("TurnLevel", config.TurnLevel + "").SetVar("Lv", config.Level + "").FlushVars();
        }

        var itemInfo = item.m_generalItem as UI_Public.UI_PublicItem;
        List<int> reward = config.reward[0];
        var itemData = FGUIUtils.CreateItemData(reward[0], reward[1], reward[2]);
        var recommendData = new RecommendRewardItem();
        recommendData.state = item.m_isGet.selectedIndex;
        recommendData.itemData = itemData;
        recommendData.cfg = config;
        itemInfo.data = recommendData;
        FGUIUtils.SetPublicItem(itemInfo, itemData, "", true);
        itemInfo.onClick.Remove(onClickItem);
        itemInfo.onClick.Add(onClickItem);
    }

    //推荐奖励列表和新人奖励列表的点击方法
    private void onClickItem(FairyGUI.EventContext context) {
        // The sender's data is the RecommendRewardItem attached by whichever renderer drew this
        // row.
        var itemInfo = (context.sender as UI_Public.UI_PublicItem).data as RecommendRewardItem;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(itemInfo.itemData.ConfigId, TipsType.NormalItem, context.data);
        // The tip always opens; a claim request for this single config ID (second argument 0) is
        // added only when the state captured at render time is 1, which the judgeAwardIsGet
        // comment marks as claimable.
        if (itemInfo.state == 1) {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqReferralReward(itemInfo.cfg.ID, 0);
        }
    }

    private void InitBtns() {
        recommendViewUI.m_getRecommendCodeBtn.onClick.Add(GetRecommendCode);
        recommendViewUI.m_getAwardBtn.onClick.Add(GetAward);
        recommendViewUI.m_tipsButton.onClick.Add(ShowTips);

        // Switching tabs changes what judgeAwardIsGet and CheckReward compute, so StageChange
        // re-renders and recomputes.
        recommendViewUI.m_stateCtr.onChanged.Add(StageChange);
        recommendViewUI.m_codeCopyClick.onClick.Add(CopyBtn);
    }

    private void CopyBtn(FairyGUI.EventContext context) {
        // Nothing is copied before the first server reply or when the player has no code;
        // otherwise the code goes to the system clipboard and a language tip confirms it.
        if (cmdInfo == null || string.IsNullOrEmpty(cmdInfo.ReferralCode)) { return; }
        GUIUtility.systemCopyBuffer = cmdInfo.ReferralCode;
        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520499);
    }

    /// <summary>
    /// Skipped until the first reply because judgeAwardIsGet and CheckReward both read cmdInfo
    /// fields.
    /// </summary>
    private void StageChange(FairyGUI.EventContext context) {
        if (cmdInfo != null) {
            RefreshList();
            SetRedAndBtnState();
        }
    }

    /// <summary>
    /// The claim button follows only the open tab, but both red flags are recomputed every time;
    /// for example, with tab 1 open and a referral reward pending, the button is disabled while
    /// countRed becomes true.
    /// </summary>
    private void SetRedAndBtnState() {
        int index = recommendViewUI.m_stateCtr.selectedIndex;
        var isShow = CheckReward(index);
        recommendViewUI.m_getAwardBtn.enabled = isShow;
        countRed = CheckReward(0);
        haveNewRed = CheckReward(1);
    }

    private void ShowTips() {
        HotSingleton<TipsMgr>.Ins.OpenPopup(51, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /*领取奖励*/
    private void GetAward(FairyGUI.EventContext context) {
        // Tab 0 maps to type 1 and any other tab to type 2, matching the config types split in
        // InitData; the ID argument is 0 here, unlike the single-item claim in onClickItem.
        var type = recommendViewUI.m_stateCtr.selectedIndex == 0 ? 1 : 2;
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqReferralReward(0, type);
    }

    /*填写推荐码*/
    private void GetRecommendCode(FairyGUI.EventContext context) {
        Singleton<WindowManager>.Instance.Open<GetRecommendTipsWindow>();
    }

    public override void Show(params object[] data) {
        base.Show(data);
        // Resets to the no-code state until the server reply arrives and RefreshBtn sets it again.
        recommendViewUI.m_codeStr.selectedIndex = 0;
        // The reply comes back through the update event registered in AddListener, which calls
        // RefreshView.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqReferralUsersInfo();

    }

    /// <summary>
    /// RefreshData must run first: the text, list and button steps all read cmdInfo, the claimed-id
    /// lists or the red flags that it sets.
    /// </summary>
    public void RefreshView() {
        Log.Zero2("刷新推荐码界面");

        RefreshData();
        RefreshText();
        RefreshList();
        RefreshBtn();
    }

    private void RefreshData() {
        cmdInfo = HotSingleton<ActivityModel>.Ins.ackUploadReferralUsers;
        // Both flags are cleared before SetRedAndBtnState recomputes them from the new data.
        haveNewRed = countRed = false;
        SetRewardData(cmdInfo);
        SetRedAndBtnState();
    }


    /// <summary>
    /// Clears both claimed-id lists, then fills them from allInfo when it is given; with a null
    /// allInfo the lists stay empty, so every reward reads as unclaimed until new info arrives.
    /// </summary>
    private void SetRewardData(AckReferralUsersInfo allInfo = null, AckReferralReward rewardInfo = null) {
        newRoleConfigList.Clear();
        awardCountconfigIdList.Clear();
        if (allInfo != null) {
            for (int i = 0; i < allInfo.NewRoleRewards.Count; i++) {
                var id = allInfo.NewRoleRewards[i];
                newRoleConfigList.Add(id);
            }
            for (int i = 0; i < allInfo.Rewards.Count; i++) {
                var id = allInfo.Rewards[i];
                awardCountconfigIdList.Add(id);
            }
        }
    }

    //刚进网页时候没有推荐码要显示填写推荐码按钮，否则显示复制推荐码按钮
    private void RefreshBtn() {
        var code = cmdInfo.ReferralCode;
        // Controller index 0 shows the enter-code button when there is no code, and 1 shows the
        // copy-code state.
        recommendViewUI.m_codeStr.selectedIndex = string.IsNullOrEmpty(code) ? 0 : 1;
        recommendViewUI.m_recommendCode.text = code;
        recommendViewUI.m_codeStr.selectedIndex = string.IsNullOrEmpty(code) ? 0 : 1;
        recommendViewUI.m_recommendCode.text = string.IsNullOrEmpty(code) ? "" : code;
        var peopleRed = recommendViewUI.m_newPeopleRewardBtn.GetChild("redPoint");
        var countRedObj = recommendViewUI.m_newPeopleRewardBtn.GetChild("redPoint");
        peopleRed.visible = haveNewRed;
        countRedObj.visible = countRed;
        // Both the new-player button and its list are shown only when the server marks the player
        // with IsNew == 1.
        recommendViewUI.m_newPeopleRewardBtn.visible = recommendViewUI.m_newPeopleAwardList.visible = (cmdInfo.IsNew == 1);
    }

    private void RefreshText() {
        if (recommendViewUI.m_stateCtr.selectedIndex == 1) {
            recommendViewUI.m_recommendCode.text = "";
        }
        // Counts show 0 when no info has arrived yet.
        int recommendedNum = 0, recommendSuccessedNum = 0;
        if (cmdInfo != null) {
            recommendedNum = cmdInfo.UserNum;
            recommendSuccessedNum = cmdInfo.UserSuccessNum;
        }
        recommendViewUI.m_recommendedNum.SetVar("recommendedNum", recommendedNum.ToString()).FlushVars();
        recommendViewUI.m_recommendNumSucessd.SetVar("recommendNumSucessd", recommendSuccessedNum.ToString()).FlushVars();
    }

    /// <summary>
    /// Setting numItems makes the virtual lists redraw their visible rows, which runs
    /// judgeAwardIsGet again against the current tab and claimed lists.
    /// </summary>
    private void RefreshList() {
        recommendViewUI.m_recommendAwardCountList.numItems = recommendCountDataList.Count;
        recommendViewUI.m_newPeopleAwardList.numItems = newPeopleCountDataList.Count;
    }


    /*列表初始话赋值,列表的一键领取按钮显示状态，0为没有领取，1为可以领取，2为已领取*/
    private int judgeAwardIsGet(ConfigRecommendVO config) {
        var stateType = recommendViewUI.m_stateCtr.selectedIndex;

        int configId = config.ID;
        if (stateType == 0) {
            // A claimed ID is reported as already claimed before any threshold is checked.
            if (awardCountconfigIdList.Contains(configId)) {
                return (int)RecommendRewardState.CanNotGetAndHaveGet;
            } else if (!awardCountconfigIdList.Contains(configId)) {
                int companion = config.companion;
                // Example: with companion 5, UserSuccessNum 5 gives CanGet and UserSuccessNum 4
                // gives CanNotGetAndNeverGet.
                if (cmdInfo.UserSuccessNum >= companion) {
                    return (int)RecommendRewardState.CanGet;
                } else {
                    return (int)RecommendRewardState.CanNotGetAndNeverGet;
                }
            }
        } else if (stateType == 1) {
            if (newRoleConfigList.Contains(configId)) {
                return (int)RecommendRewardState.CanNotGetAndHaveGet;
            } else if (!newRoleConfigList.Contains(configId)) {
                // Required total level is TurnLevel * 140 + Level; for example, TurnLevel 1 and
                // Level 20 give 160, so TotalLevel 160 with IsNew == 1 is claimable.
                int level = config.TurnLevel * 140 + config.Level;
                if (HotSingleton<PlayerModel>.Ins.PlayerData.TotalLevel >= level && cmdInfo.IsNew == 1) {
                    return (int)RecommendRewardState.CanGet;
                } else {
                    return (int)RecommendRewardState.CanNotGetAndNeverGet;
                }
            }
        }
        // Reached for any tab index other than 0 or 1.
        return (int)RecommendRewardState.CanNotGetAndNeverGet;
    }

    /*检查是否有可领取的奖励，红点*/
    private bool CheckReward(int index) {
        bool haveReward = false;
        if (index == 0) {
            for (int i = 0; i < recommendCountDataList.Count; i++) {
                var config = recommendCountDataList[i];
                int configId = config.ID;
                if (!awardCountconfigIdList.Contains(configId)) {
                    int companion = config.companion;
                    if (cmdInfo.UserSuccessNum >= companion) {
                        haveReward = true;
                    }
                }
            }
        } else if (index == 1) {
            for (int i = 0; i < newPeopleCountDataList.Count; i++) {
                var config = newPeopleCountDataList[i];
                int configId = config.ID;
                if (!newRoleConfigList.Contains(configId)) {
                    int level = config.TurnLevel * 140 + config.Level;
                    if (HotSingleton<PlayerModel>.Ins.PlayerData.TotalLevel >= level && cmdInfo.IsNew == 1) {
                        haveReward = true;
                    }
                }
            }
        }
        return haveReward;
    }
    private void RewardRefresh(AckReferralReward obj) {
        SetRewardData(null, obj);
        RefreshList();
    }
    public override void Close() {
        base.Close();
    }
}
