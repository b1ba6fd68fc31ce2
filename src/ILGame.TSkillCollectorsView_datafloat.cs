/*
 * Drives the type-3 page of the collectors activity window. Show pins currentType to 3, sets the
 * description from the activity's Ext4 flag and requests bonus info. The
 * ACTIVITY_MECHANICALBONUS_INFO_UPDATE reply selects the type-3 entry and sets the award list's
 * item count. The list picks one of two templates per index, and both template classes go through
 * setAwardItemView so they show the same fields. getAwardState holds the row-state rule and serves
 * both rendering and the go button, which turns state 0 into the recharge window, 1 into a day
 * claim and 4 into an error tip.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ILGame;
using ProtoVO;
using BrinoVex;
using UI_Collectors;

public class TSkillCollectorsView : UIViewBase
{
    private CollectorsActivityWindow m_window;
    private UI_CollectorsActivityWindow collectorsActivityWindow;
    private UI_TSkillCollectorsView collectorsView;
    private List<ConfigMechanicalBonusVO> awardConfigList;
    private AckMechanicalBonusInfo mechanicalBonusInfo;
    private PBMechanicalBonusInfo currentBonusInfo;
    /// <summary>
    /// Always 3 for this view; Show resets it.
    /// </summary>
    private int currentType = 3;
    /// <summary>
    /// Mirrors the activity's Ext4 flag; false forces state 4 on every row.
    /// </summary>
    private bool tSkillCollectorsOpen = true;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_window = getWindow<CollectorsActivityWindow>();
        collectorsActivityWindow = getUiWindow<UI_CollectorsActivityWindow>();
        collectorsView = collectorsActivityWindow.m_TSkillCollectorsView;
        // The provider tells the list which template to create for each index before the renderer
        // fills it.
        collectorsView.m_awardList.itemProvider = GetListItemResource;
        collectorsView.m_awardList.itemRenderer = renderAwardListItem;
        collectorsView.m_tipsButton.onClick.Add(tipsButtonClick);
    }

    /// <summary>
    /// Index 6, the seventh row, uses the tskillAwardItem1 template; every other index uses
    /// tskillAwardItem.
    /// </summary>
    string GetListItemResource(int index)
    {
        if (index == 6)
        {
            return "ui://UI_Collectors/tskillAwardItem1";
        }
        return "ui://UI_Collectors/tskillAwardItem";
    }

    private void tipsButtonClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(108, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckMechanicalBonusInfo>(EventID.ACTIVITY_MECHANICALBONUS_INFO_UPDATE, onMechanicalBonusInfo);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivity);
    }

    public override void RemoveListener()
    {
        // This view's listeners are removed before base.RemoveListener, the reverse of the order
        // in AddListener.
        EventDispatcher.RemoveEventListener<AckMechanicalBonusInfo>(EventID.ACTIVITY_MECHANICALBONUS_INFO_UPDATE, onMechanicalBonusInfo);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivity);
        base.RemoveListener();
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Show takes no type argument here, unlike the type 1 and 2 page.
        currentType = 3;
        UpdateActivity();
        // The reply is handled later in onMechanicalBonusInfo; the list keeps its previous count
        // until then.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqMechanicalBonusInfo();
    }

    private void onMechanicalBonusInfo(AckMechanicalBonusInfo cmd)
    {
        mechanicalBonusInfo = cmd;
        // Must run before updateView, because changing numItems triggers row rendering that reads
        // currentBonusInfo.
        refreshCurrentBonusInfo();
        updateView();
    }

    private void UpdateActivity()
    {
        awardConfigList = HotSingleton<ConfigMechanicalBonusMgr>.Ins.getVOListByTypeAndRewardType(currentType, 1);
        float signCondition = (awardConfigList != null && awardConfigList.Count > 0) ? awardConfigList[0].signCondition : 0;
        ActivityInfo activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.TSkillCollectors);
        tSkillCollectorsOpen = activityInfo != null && activityInfo.Ext4 == "1";
        // An Ext4 value of exactly "1" picks the open text; anything else, including a missing
        // activity, picks the closed one. Both texts get the first config's signCondition, or 0
        // when there are no configs.
        collectorsView.m_descriText.text = FGUIUtils.FormatStringByLangID(tSkillCollectorsOpen ? 77114 : 77113, signCondition);
    }

    private void refreshCurrentBonusInfo()
    {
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
                break;
            }
        }
    }

    private void updateView()
    {
        awardConfigList = HotSingleton<ConfigMechanicalBonusMgr>.Ins.getVOListByTypeAndRewardType(currentType, 1);
        // Only the item count is set; FairyGUI then calls GetListItemResource and
        // renderAwardListItem for the rows it shows.
        collectorsView.m_awardList.numItems = awardConfigList == null ? 0 : awardConfigList.Count;
    }

    private void renderAwardListItem(int index, GObject obj)
    {
        if (awardConfigList == null || index >= awardConfigList.Count)
        {
            return;
        }

        ConfigMechanicalBonusVO config = awardConfigList[index];
        // The two template classes expose the same fields but share no type here, so each branch
        // casts on its own and passes the parts to setAwardItemView.
        if (obj is UI_tskillAwardItem)
        {
            UI_tskillAwardItem item = obj as UI_tskillAwardItem;
            if(item == null)
            {
                return;
            }
            setAwardItemView(item.m_dayTitle, item.m_grandtotalText, item.m_stateCon, item.m_goButton, item.m_itemList, config);
        }
        else
        {
            UI_tskillAwardItem1 item = obj as UI_tskillAwardItem1;
            if(item == null)
            {
                return;
            }
            setAwardItemView(item.m_dayTitle, item.m_grandtotalText, item.m_stateCon, item.m_goButton, item.m_itemList, config);
        }
    }

    private void setAwardItemView(GTextField dayTitle, GTextField grandtotalText, Controller stateCon, GRichTextField goButton, GList itemList, ConfigMechanicalBonusVO config)
    {
        dayTitle.SetVar("num", config.day.ToString()).FlushVars();
        int spent = mechanicalBonusInfo == null ? 0 : mechanicalBonusInfo.RechargeAmount;
        // RechargeAmount is divided by 100 as a float: 12345 shows as 123.45 next to
        // signCondition.
        grandtotalText.SetVar("num", string.Format("{0}/{1}", spent / 100f, config.signCondition)).FlushVars();
        stateCon.selectedIndex = getAwardState(config);
        // The progress text shows only on the row whose day equals the current Days.
        grandtotalText.visible = currentBonusInfo != null && config.day == currentBonusInfo.Days;
        // The config is stored on the button so awardItemGoButtonClick knows which row was
        // pressed.
        goButton.data = config;
        goButton.onClick.Add(awardItemGoButtonClick);
        setAwardItemData(itemList, config);
    }

    private void setAwardItemData(GList itemList, ConfigMechanicalBonusVO config)
    {
        if (itemList == null || config == null)
        {
            return;
        }
        // Each row's closure captures its own config; reward entries with fewer than three values
        // are left blank.
        itemList.itemRenderer = (int awardIndex, GObject awardObj) =>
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
        itemList.numItems = config.reward == null ? 0 : config.reward.Count;
    }

    /// <summary>
    /// A null config gives 0. Otherwise the checks run in order: null info or closed gives 4, an id
    /// in CIds gives 2, an id in ConfigIds gives 1, and a day not yet reached gives 3. Example:
    /// Days 2, config.day 2, id in neither list stays 0.
    /// </summary>
    private int getAwardState(ConfigMechanicalBonusVO config)
    {
        int state = 0;
        if (config == null)
        {
            return state;
        }
        if (currentBonusInfo == null || !tSkillCollectorsOpen)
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
        return state;
    }

    private void awardItemGoButtonClick(EventContext context)
    {
        ConfigMechanicalBonusVO config = (context.sender as GObject).data as ConfigMechanicalBonusVO;
        if (config == null)
        {
            return;
        }
        // Uses the same rule as rendering, so the action always matches the shown state; states 2
        // and 3 do nothing.
        int state = getAwardState(config);
        if (state == 0)
        {
            Singleton<WindowManager>.Instance.Open<RechargeWindow>();
        }
        else if (state == 1)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqMechanicalBonusClaimDay(config.id);
        }
        else if (state == 4)
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(37997);
        }
    }

    public override void Close()
    {
        base.Close();
    }
}
