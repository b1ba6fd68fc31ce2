/*
 * Runs a lucky-bag activity panel for activity 47: config group 2 fills a reward list, and its
 * last type-3 entry is the large point-threshold reward. Show asks the server for bag state. The
 * matching AckLuckyBagInfo event stores it in cmdInfo and redraws the point bar and list. Row
 * buttons either take or buy an entry depending on its type. The renderer reads cmdInfo, so the
 * list is filled only after server data arrives.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Collections.Generic;
using BrinoVex;

public class LimitActivityLuckyBagTwoView : UIViewBase
{
    private UI_LimitActivity.UI_LimitActivityWindow limitActivityWindow;
    private LimitActivityWindow m_mainWindow;

    private UI_LimitActivity.UI_LimitActivityLuckyBagTwoView view;

    private List<ConfigLuckyBagVO> cfgList;
    /// <summary>
    /// Found by scanning cfgList backwards, so it is the last type-3 entry; it stays null if there
    /// is none.
    /// </summary>
    private ConfigLuckyBagVO hugRewardCfg;

    private ActivityInfo activityInfo;

    /// <summary>
    /// Latest server state: Score drives the point bar, and Boxs holds IDs that are shown as
    /// already obtained.
    /// </summary>
    private AckLuckyBagInfo cmdInfo;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        limitActivityWindow = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        view = limitActivityWindow.m_LimitActivityLuckyBagTwoView;
        InitData();
        InitBtns();
        InitList();
    }

    private int activityId = 47;

    private void InitData()
    {
        cfgList = HotSingleton<ConfigLuckyBagMgr>.Ins.getConfigLuckyBagList(2);
        for (var i = cfgList.Count - 1; i >= 0; i--)
        {
            var cfg = cfgList[i];
            if (cfg.type == 3)
            {
                hugRewardCfg = cfg;
                break;
            }
        }
    }

    private void InitBtns()
    {
        view.m_hugRewardBtn.onClick.Add(GetHugReward);
    }

    /// <summary>
    /// Before any server reply this does nothing. With enough score it requests the reward;
    /// otherwise it opens a preview of the reward list.
    /// </summary>
    private void GetHugReward(EventContext context)
    {
        if (cmdInfo != null)
        {
            if (cmdInfo.Score >= hugRewardCfg.condition)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagTake(hugRewardCfg.id);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(hugRewardCfg.reward);

            }
        }
    }

    private void InitList()
    {
        view.m_rewardList.itemRenderer = RewardRender;
    }

    /// <summary>
    /// State 0 marks IDs already in Boxs. The red point shows only on type-1 entries that are still
    /// in state 1. The row index also selects the tab look.
    /// </summary>
    private void RewardRender(int index, GObject item)
    {
        var rewardItem = item as UI_LimitActivity.UI_LuckBagItemTwo;
        var cfg = cfgList[index];
        rewardItem.m_btnState.selectedIndex = cmdInfo.Boxs.Contains(cfg.id) ? 0 : 1;
        rewardItem.m_buyBtn.GetChild("redPoint").visible = cfg.type == 1
            ? rewardItem.m_btnState.selectedIndex == 1
            : false;
        rewardItem.m_tab.selectedIndex = index;
        rewardItem.m_costText.SetVar("num", cfg.needCurrency[0][1].ToString()).SetVar("icon", cfg.icon).FlushVars();
        rewardItem.m_otherRewardText.SetVar("num", cfg.premiums.ToString()).FlushVars();

        rewardItem.m_ItemIcon.data = rewardItem.m_buyBtn.data = cfg;
        rewardItem.m_buyBtn.onClick.Add(BuyReward);
        rewardItem.m_ItemIcon.onClick.Add(ShowReward);
    }

    private void ShowReward(EventContext context)
    {
        var cfg = (ConfigLuckyBagVO)(context.sender as GObject).data;
        if (cfg != null)
        {
            Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>(cfg.reward);
        }
    }

    /// <summary>
    /// Type 1 entries are taken and type 2 entries are bought; entries of any other type do
    /// nothing.
    /// </summary>
    private void BuyReward(EventContext context)
    {
        var cfg = (ConfigLuckyBagVO)(context.sender as GObject).data;
        if (cfg != null)
        {
            if (cfg.type == 1)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagTake(cfg.id);
            }
            else if (cfg.type == 2)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagBuy(cfg.id);
            }
        }
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        EventDispatcher.AddEventListener<AckLuckyBagInfo>(EventID.ACTIVITY_LUCKBAG_UPDATE, UpdateView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        EventDispatcher.RemoveEventListener<AckLuckyBagInfo>(EventID.ACTIVITY_LUCKBAG_UPDATE, UpdateView);
        base.RemoveListener();
    }

    private void UpdateDetailView()
    {
        if (!isOpen) return;
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(activityId);
        if (activityInfo != null)
        {
            view.m_timeTips.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();
        }
    }

    private void UpdateView(AckLuckyBagInfo obj)
    {
        if (!isOpen) return;
        // Replies for other activity IDs are ignored, so cmdInfo only ever holds this activity's
        // state.
        if (obj.ActId == activityId)
        {
            cmdInfo = obj;
            RefreshView();
        }
    }

    private void RefreshView()
    {
        view.m_pointBar.max = hugRewardCfg.condition;
        view.m_pointBar.value = cmdInfo.Score;
        // The last config entry is left out of the list, so rows show cfgList[0] to
        // cfgList[Count-2].
        view.m_rewardList.numItems = cfgList.Count - 1;
        // The red point appears once the score meets the threshold and the large reward's ID is
        // not yet in Boxs.
        view.m_hugRewardBtn.m_redPoint.visible = cmdInfo.Score >= hugRewardCfg.condition && !cmdInfo.Boxs.Contains(hugRewardCfg.id);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The reply comes back through ACTIVITY_LUCKBAG_UPDATE, and UpdateView then fills the
        // list.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagInfo(activityId);
        UpdateDetailView();
    }

    public override void Close()
    {
        base.Close();
    }
}
