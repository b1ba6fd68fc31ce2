/*
 * Drives one page of a collectors activity window that serves activity types 1 and 2, chosen by
 * the first Show argument. Show resets the page and calls UpdateActivity, which fills the
 * description and, for type 2, a ride model. Show then asks the activity proxy for bonus info. The
 * reply arrives as an ACTIVITY_MECHANICALBONUS_INFO_UPDATE event; onMechanicalBonusInfo stores it,
 * picks out the entry for currentType and turns it into list counts and get-button state. The two
 * lists render on demand from awardConfigList and the flattened grandPrizeRewardList. The click
 * handlers reread currentBonusInfo to choose between recharge, a day claim or the extra claim.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ILGame;
using ProtoVO;
using BrinoVex;
using UI_Collectors;
using UI_Public;

public class JIBaoCollectorsView : UIViewBase
{
    private CollectorsActivityWindow m_window;
    private UI_CollectorsActivityWindow collectorsActivityWindow;
    private UI_JIBaoCollectorsView collectorsView;
    /// <summary>
    /// Per-day award configs (reward type 1) for currentType; the count sets the award list's item
    /// count and is the denominator of the get-button counter.
    /// </summary>
    private List<ConfigMechanicalBonusVO> awardConfigList;
    /// <summary>
    /// Grand prize configs (reward type 2); their ids are left out of the counter and decide
    /// whether the get button is disabled or sends a claim.
    /// </summary>
    private List<ConfigMechanicalBonusVO> grandPrizeConfigList;
    /// <summary>
    /// Every reward entry of every grand prize config joined into one list, so the grand prize list
    /// shows one cell per reward rather than per config; the list is reused and cleared on each
    /// refresh.
    /// </summary>
    private List<List<int>> grandPrizeRewardList;
    /// <summary>
    /// Last reply from the server; it also supplies RechargeAmount to every award row.
    /// </summary>
    private AckMechanicalBonusInfo mechanicalBonusInfo;
    /// <summary>
    /// The entry of mechanicalBonusInfo whose Type equals currentType, or null when none matches.
    /// </summary>
    private PBMechanicalBonusInfo currentBonusInfo;
    private int currentType = 1;
    /// <summary>
    /// Set from the activity's Ext4 flag; when false, every award row renders as state 4.
    /// </summary>
    private bool rideCertificateOpen = true;

    /// <summary>
    /// Created on the first type-2 UpdateActivity and only re-animated after that, so the view
    /// keeps one animator.
    /// </summary>
    private UIModel m_model;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_window = getWindow<CollectorsActivityWindow>();
        collectorsActivityWindow = getUiWindow<UI_CollectorsActivityWindow>();
        collectorsView = collectorsActivityWindow.m_JIBaoCollectorsView;
        // Renderers are set once here; each refresh only changes numItems, and FairyGUI then calls
        // them for each cell.
        collectorsView.m_awardList.itemRenderer = renderAwardListItem;
        collectorsView.m_grandPrizeList.itemRenderer = renderGrandPrizeListItem;
        collectorsView.m_getButton.onClick.Add(getButtonClick);
        collectorsView.m_tipsButton.onClick.Add(tipsButtonClick);
        
        collectorsView.m_jibaoSpine.spineAnimation.timeScale = 0.25f;
        collectorsView.m_jibaoClick.onClick.Add(jibaoClick);
    }

    private void tipsButtonClick()
    {
        int tipsId = 0;
        // Types other than 1 and 2 keep tipsId 0 and still open the popup with it.
        if (currentType == 1)
        {
            tipsId = 106;
        }
        else if (currentType == 2)
        {
            tipsId = 107;
        }
        HotSingleton<TipsMgr>.Ins.OpenPopup(tipsId, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    
    private void jibaoClick()
    {
        Singleton<WindowManager>.Instance.Open<PetAtlasNewWindow>(241);
    }

    public override void AddListener()
    {
        base.AddListener();
        // This event is the only path that fills mechanicalBonusInfo, so without this listener the
        // lists stay empty after Show's request.
        EventDispatcher.AddEventListener<AckMechanicalBonusInfo>(EventID.ACTIVITY_MECHANICALBONUS_INFO_UPDATE, onMechanicalBonusInfo);
        // A common activity update refreshes only the description and model, not the lists.
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivity);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckMechanicalBonusInfo>(EventID.ACTIVITY_MECHANICALBONUS_INFO_UPDATE, onMechanicalBonusInfo);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivity);
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Reset before parsing, so a Show without an int argument falls back to type 1 instead of
        // keeping the previous type.
        currentType = 1;
        if (data != null && data.Length > 0 && data[0] is int)
        {
            currentType = (int)data[0];
        }
        // The controller page is zero-based: type 1 selects page 0 and type 2 selects page 1.
        collectorsView.m_activityType.selectedIndex = currentType - 1;
        UpdateActivity();
        // The reply is handled later in onMechanicalBonusInfo; until then the lists keep their
        // previous counts.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqMechanicalBonusInfo();
    }

    private void onMechanicalBonusInfo(AckMechanicalBonusInfo cmd)
    {
        mechanicalBonusInfo = cmd;
        // Must run before updateView, which reads currentBonusInfo for the counter and the grand
        // prize check.
        refreshCurrentBonusInfo();
        updateView();
    }

    private void UpdateActivity()
    {
        awardConfigList = HotSingleton<ConfigMechanicalBonusMgr>.Ins.getVOListByTypeAndRewardType(currentType, 1);
        // The description uses the first award config's signCondition, or 0 when there are no
        // configs.
        float signCondition = (awardConfigList != null && awardConfigList.Count > 0) ? awardConfigList[0].signCondition : 0;
        if (currentType == 1)
        {
            ActivityInfo activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.JIBaoCollectors);
            // Only the exact string "1" counts as open; a missing activity also counts as closed.
            rideCertificateOpen = activityInfo != null && activityInfo.Ext4 == "1";
            collectorsView.m_descriText.text = FGUIUtils.FormatStringByLangID(77110, signCondition);
        }
        else
        {
            ActivityInfo activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.JiBaoRideCertificateCollectors);
            rideCertificateOpen = activityInfo != null && activityInfo.Ext4 == "1";
            collectorsView.m_descriText.text = FGUIUtils.FormatStringByLangID(rideCertificateOpen ? 77112 : 77111, signCondition);
            // The model id comes from the player's Ani value with the fixed argument 3042; the
            // first call adds the animator to the m_model holder, and later calls only switch its
            // animation.
            if (m_model == null)
            {
                m_model = m_window.AddAnimator((uint)HotSingleton<ConfigMountMgr>.Ins.GetRidePetModel(HotSingleton<PlayerModel>.Ins.PlayerData.Ani, 3042), collectorsView.m_model);
            }
            else
            {
                m_model.SetAnimation((uint)HotSingleton<ConfigMountMgr>.Ins.GetRidePetModel(HotSingleton<PlayerModel>.Ins.PlayerData.Ani, 3042), true);
            }
        }
    }

    private void refreshCurrentBonusInfo()
    {
        // Cleared first, so a reply without a matching Type leaves it null and every row then
        // renders as state 4.
        currentBonusInfo = null;
        if (mechanicalBonusInfo == null || mechanicalBonusInfo.BonusInfos == null)
        {
            return;
        }
        for (int i = 0; i < mechanicalBonusInfo.BonusInfos.Count; i++)
        {
            if (mechanicalBonusInfo.BonusInfos[i].Type == currentType)
            {
                currentBonusInfo = mechanicalBonusInfo.BonusInfos[i];
                // Only the first entry with a matching Type is used.
                break;
            }
        }
    }

    private void updateView()
    {
        awardConfigList = HotSingleton<ConfigMechanicalBonusMgr>.Ins.getVOListByTypeAndRewardType(currentType, 1);
        grandPrizeConfigList = HotSingleton<ConfigMechanicalBonusMgr>.Ins.getVOListByTypeAndRewardType(currentType, 2);
        if (grandPrizeRewardList == null)
        {
            grandPrizeRewardList = new List<List<int>>();
        }
        // Cleared on each refresh so repeated info events do not append duplicate rewards.
        grandPrizeRewardList.Clear();
        if (grandPrizeConfigList != null)
        {
            for (int i = 0; i < grandPrizeConfigList.Count; i++)
            {
                ConfigMechanicalBonusVO vo = grandPrizeConfigList[i];
                if (vo != null && vo.reward != null)
                {
                    for (int j = 0; j < vo.reward.Count; j++)
                    {
                        grandPrizeRewardList.Add(vo.reward[j]);
                    }
                }
            }
        }

        collectorsView.m_awardList.numItems = awardConfigList == null ? 0 : awardConfigList.Count;
        // The count is reward entries, not configs: two grand prize configs with 3 and 2 rewards
        // give 5 cells.
        collectorsView.m_grandPrizeList.numItems = grandPrizeRewardList.Count;

        // Example: CIds {11, 12}, ConfigIds {13}, none of them grand prize ids, and seven award
        // configs give the title "(3/7)".
        int cidsCount = getCidsCountExcludeGrandPrize();
        int total = awardConfigList == null ? 0 : awardConfigList.Count;
        collectorsView.m_getButton.title = string.Format("({0}/{1})", cidsCount, total);
        // The button is reset to enabled and page 0 on each refresh; only the check below disables
        // it.
        collectorsView.m_getButton.enabled = true;
        collectorsView.m_getButton.m_isGetCon.selectedIndex = 0;
        // Only the first grand prize config's id is checked; once it appears in CIds, the button
        // is disabled and switched to page 1.
        if (grandPrizeConfigList != null && grandPrizeConfigList.Count > 0 && currentBonusInfo != null && currentBonusInfo.CIds != null && currentBonusInfo.CIds.Contains(grandPrizeConfigList[0].id))
        {
            collectorsView.m_getButton.enabled = false;
            collectorsView.m_getButton.m_isGetCon.selectedIndex = 1;
        }
    }

    /// <summary>
    /// Linear scan; returns false when grandPrizeConfigList is null or empty, so every id then
    /// counts toward the counter.
    /// </summary>
    private bool IsGrandPrizeId(int id)
    {
        if (grandPrizeConfigList == null || grandPrizeConfigList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < grandPrizeConfigList.Count; i++)
        {
            if (grandPrizeConfigList[i] != null && grandPrizeConfigList[i].id == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Counts ids from both CIds and ConfigIds that are not grand prize ids; an id present in both
    /// lists is counted twice. Returns 0 until a matching bonus entry exists.
    /// </summary>
    private int getCidsCountExcludeGrandPrize()
    {
        if (currentBonusInfo == null)
        {
            return 0;
        }
        int count = 0;
        if (currentBonusInfo.CIds != null)
        {
            for (int i = 0; i < currentBonusInfo.CIds.Count; i++)
            {
                int id = currentBonusInfo.CIds[i];
                if (!IsGrandPrizeId(id))
                {
                    count++;
                }
            }
        }
        if (currentBonusInfo.ConfigIds != null)
        {
            for (int i = 0; i < currentBonusInfo.ConfigIds.Count; i++)
            {
                int id = currentBonusInfo.ConfigIds[i];
                if (!IsGrandPrizeId(id))
                {
                    count++;
                }
            }
        }
        return count;
    }

    private void renderAwardListItem(int index, GObject obj)
    {
        UI_awardItem1 item = obj as UI_awardItem1;
        // Skips cells of another type and indexes past the current config list.
        if (item == null || awardConfigList == null || index >= awardConfigList.Count)
        {
            return;
        }

        ConfigMechanicalBonusVO config = awardConfigList[index];
        item.m_dayTitle.SetVar("num", config.day.ToString()).FlushVars();

        int spent = mechanicalBonusInfo == null ? 0 : mechanicalBonusInfo.RechargeAmount;
        // RechargeAmount is divided by 100 as a float: 12345 shows as 123.45 next to the config's
        // signCondition.
        item.m_grandtotalText.SetVar("num", string.Format("{0}/{1}", spent / 100f, config.signCondition)).FlushVars();

        // The checks run in order: null info or closed gives 4, an id in CIds gives 2, an id in
        // ConfigIds gives 1, and a day not yet reached gives 3; anything else stays 0. Example:
        // Days 3, config.day 5, id in neither list gives 3.
        int state = 0;
        if (currentBonusInfo == null || !rideCertificateOpen)
        {
            state = 4;
        }
        else if (currentBonusInfo.CIds != null && currentBonusInfo.CIds.Contains(config.id))
        {
            state = 2;
        }
        else if (currentBonusInfo.ConfigIds != null && currentBonusInfo.ConfigIds.Contains(config.id))
        {
            state = 1;
        }
        else if (currentBonusInfo.Days < config.day)
        {
            state = 3;
        }
        item.m_stateCon.selectedIndex = state;
        // The progress text shows only on the row whose day equals the current Days.
        item.m_grandtotalText.visible = currentBonusInfo != null && config.day == currentBonusInfo.Days;

        // The config is stored on the button so the shared click handler knows which row was
        // pressed.
        item.m_goButton.data = config;
        item.m_goButton.onClick.Add(awardItemGoButtonClick);
        item.m_notOpenText.onClick.Add(notOpenClick);

        // Each row's closure captures its own config, so its inner list renders that row's
        // rewards; entries with fewer than three values are left blank.
        item.m_awardList.itemRenderer = (int awardIndex, GObject awardObj) =>
        {
            if (config.reward == null || awardIndex >= config.reward.Count)
            {
                return;
            }
            List<int> reward = config.reward[awardIndex];
            if (reward == null || reward.Count < 3)
            {
                return;
            }
            CommonConfigItemData itemData = new CommonConfigItemData().Creation(reward[0], 0, reward[1], 0, reward[2]);
            m_window.setItemData(awardObj, itemData, null);
        };
        item.m_awardList.numItems = config.reward == null ? 0 : config.reward.Count;
    }

    private void notOpenClick()
    {
        // Only type 2 shows a tip; on type 1 the not-open text does nothing.
        if (currentType == 2)
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(37996);
        }
    }

    private void renderGrandPrizeListItem(int index, GObject obj)
    {
        UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
        if (item == null || grandPrizeRewardList == null || index >= grandPrizeRewardList.Count)
        {
            return;
        }
        List<int> reward = grandPrizeRewardList[index];
        if (reward == null || reward.Count < 3)
        {
            return;
        }
        CommonConfigItemData itemData = new CommonConfigItemData().Creation(reward[0], 0, reward[1], 0, reward[2]);
        m_window.setItemData(item, itemData, null);
    }

    private void getButtonClick()
    {
        // The claim needs the counter to reach the award config count; otherwise a type-dependent
        // error tip is shown.
        int cidsCount = getCidsCountExcludeGrandPrize();
        int total = awardConfigList == null ? 0 : awardConfigList.Count;
        if (cidsCount < total)
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(currentType == 1 ? 37995 : 37998);
            return;
        }
        if (grandPrizeConfigList == null || grandPrizeConfigList.Count == 0)
        {
            return;
        }
        ConfigMechanicalBonusVO grandPrize = null;
        // Picks the first grand prize whose id is in ConfigIds; if none is, including when
        // currentBonusInfo is null, the click does nothing.
        for (int i = 0; i < grandPrizeConfigList.Count; i++)
        {
            if (currentBonusInfo != null && currentBonusInfo.ConfigIds != null && currentBonusInfo.ConfigIds.Contains(grandPrizeConfigList[i].id))
            {
                grandPrize = grandPrizeConfigList[i];
                break;
            }
        }
        if (grandPrize == null)
        {
            return;
        }
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqMechanicalBonusClaimExtra(grandPrize.id);
    }

    private void awardItemGoButtonClick(EventContext context)
    {
        ConfigMechanicalBonusVO config = (context.sender as GObject).data as ConfigMechanicalBonusVO;
        if (config == null)
        {
            return;
        }
        // Recomputes the row state without the rideCertificateOpen check, and a null
        // currentBonusInfo leaves it at 0, so such a click opens the recharge window; states 2 and
        // 3 do nothing.
        int state = 0;
        if (currentBonusInfo != null)
        {
            if (currentBonusInfo.CIds != null && currentBonusInfo.CIds.Contains(config.id))
            {
                state = 2;
            }
            else if (currentBonusInfo.ConfigIds != null && currentBonusInfo.ConfigIds.Contains(config.id))
            {
                state = 1;
            }
            else if (currentBonusInfo.Days < config.day)
            {
                state = 3;
            }
        }
        if (state == 0)
        {
            Singleton<WindowManager>.Instance.Open<RechargeWindow>();
        }
        else if (state == 1)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqMechanicalBonusClaimDay(config.id);
        }
    }

    public override void Close()
    {
        base.Close();
    }
}
