/*
 * Drives the lucky-bag activity panel for activity 30. Init loads lucky-bag config group 1 and
 * keeps the last type-3 entry in hugRewardCfg. Show asks the server for bag info and refreshes the
 * countdown. The reply arrives as ACTIVITY_LUCKBAG_UPDATE and is stored in cmdInfo, and
 * RefreshView then sizes the list, progress bar and red point from its Score and claimed Boxs.
 * List items and hugRewardBtn turn clicks into take, buy or reward-preview requests, so cmdInfo
 * must already hold a reply before the list renders.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System;
using System.Collections.Generic;
using UI_LimitActivity;
using BrinoVex;

public class LimitActivityLuckyBagView : UIViewBase
{
    private UI_LimitActivityWindow limitActivityWindow;
    private LimitActivityWindow m_mainWindow;
    private UI_LimitActivityLuckyBagView view;
    /// <summary>
    /// Activity id used for the info request, for filtering update events and for the countdown
    /// lookup.
    /// </summary>
    private int activityId = 30;
    private List<ConfigLuckyBagVO> cfgList;
    private ConfigLuckyBagVO hugRewardCfg;
    private ActivityInfo activityInfo;
    /// <summary>
    /// Latest server reply for this activity. It is null until the first matching update, and the
    /// click handler, the renderer and RefreshView all read it.
    /// </summary>
    private AckLuckyBagInfo cmdInfo;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        limitActivityWindow = getUiWindow<UI_LimitActivityWindow>();
        view = limitActivityWindow.m_LimitActivityLuckyBagView;
        InitData();
        InitBtns();
        InitList();
    }

    // 初始化数据
    void InitData()
    {
        cfgList = HotSingleton<ConfigLuckyBagMgr>.Ins.getConfigLuckyBagList(1);
        // Scans from the end, so when several entries have type 3 the last one wins; hugRewardCfg
        // stays null if none does.
        for (int i = cfgList.Count - 1; i >= 0; i--)
        {
            var vo = cfgList[i];
            if(vo.type == 3)
            {
                hugRewardCfg = vo;
                break;
            }
        }
    }
    // 初始化按钮
    void InitBtns()
    {
        view.m_hugRewardBtn.onClick.Add(GetHugReward);
    }

    void GetHugReward(EventContext context)
    {
        if (cmdInfo != null)
        {
            // Once Score reaches the entry's condition the reward is claimed; below it the button
            // only opens a preview of the reward items.
            if(cmdInfo.Score >= hugRewardCfg.condition)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagTake(hugRewardCfg.id);
            }
            else
            {
                Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>( hugRewardCfg.reward);
            }
          
            
        }
    }
    //初始化奖励列表
    void InitList() {
        view.m_rewardList.itemRenderer = RewardRender;
    }
    //奖励列表渲染器
    void RewardRender(int index,GObject item) {
        UI_LuckBagItem listItem = item as UI_LuckBagItem;

        ConfigLuckyBagVO vo = cfgList[index];
        // Controller index 0 marks an entry whose id is already in Boxs, and index 1 marks one
        // that is still open.
        listItem.m_btnState.selectedIndex = cmdInfo.Boxs.Contains(vo.id) ?0:1;

        // The red point shows only for type-1 entries not yet in Boxs.
        listItem.m_buyBtn.GetChild("redPoint").visible = vo.type == 1 && listItem.m_btnState.selectedIndex == 1;
        listItem.m_tab.selectedIndex = index;
        // The cost shows the second value of the first needCurrency pair.
        listItem.m_costText.SetVar("num", vo.needCurrency[0][1].ToString()).SetVar("icon", vo.icon).FlushVars();
        listItem.m_otherRewardText.SetVar("num", vo.premiums.ToString()).FlushVars();
        // Both the icon and the buy button carry the config, so the shared handlers can recover it
        // from context.sender.data.
        listItem.m_ItemIcon.data = listItem.m_buyBtn.data = vo;
        listItem.m_buyBtn.onClick.Add(BuyReward);
        listItem.m_ItemIcon.onClick.Add(ShowReward);

    }

    // 显示奖励
    void ShowReward(EventContext context)
    {
        ConfigLuckyBagVO vo = context.sender.data as ConfigLuckyBagVO;
        if (vo != null) {
           
            Singleton<WindowManager>.Instance.Open<GiftBagItemListWindow>( vo.reward);
        }
    }

   // 购买奖励
    void BuyReward(EventContext context)
    {
        ConfigLuckyBagVO vo = context.sender.data as ConfigLuckyBagVO;
        //请求购买
        if (vo != null) {
            // Type-1 entries are taken and type-2 entries bought; any other type sends nothing.
            if (vo.type == 1) {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagTake(vo.id);
            }
            else if(vo.type == 2)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagBuy(vo.id);
            }
        }
    }
    // 添加监听
    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        EventDispatcher.AddEventListener<AckLuckyBagInfo>(EventID.ACTIVITY_LUCKBAG_UPDATE, UpdateView);
        base.AddListener();
    }

    // 移除监听
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        EventDispatcher.RemoveEventListener<AckLuckyBagInfo>(EventID.ACTIVITY_LUCKBAG_UPDATE, UpdateView);
        base.RemoveListener();
    }

    // 更新活动倒计时
    void UpdateDetailView()
    {
        if (!isOpen)
            return;
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(activityId);
        if (activityInfo != null)
        {
            view.m_timeTips.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();
        }
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    /// <param name="obj"></param>
    void UpdateView(AckLuckyBagInfo obj)
    {
        if (!isOpen)
            return;
        // Replies for other activity ids are ignored.
        if (obj.ActId == activityId)
        {
            cmdInfo = obj;
            RefreshView();
        }
    }

    //刷新界面
    void RefreshView() {
        view.m_pointBar.max = hugRewardCfg.condition;
        view.m_pointBar.value = cmdInfo.Score;
        // Shows every cfgList entry except the final one. RewardRender indexes cfgList directly,
        // so row n is cfgList[n].
        view.m_rewardList.numItems = cfgList.Count -1;
        // The red point needs the condition met and the hugRewardCfg id absent from Boxs; e.g.
        // condition 100, Score 120 and id not in Boxs shows it.
        view.m_hugRewardBtn.m_redPoint.visible = cmdInfo.Score >= hugRewardCfg.condition && !cmdInfo.Boxs.Contains(hugRewardCfg.id);
    }

    // 打开界面
    public override void Show(params object[] data)
    {
        base.Show(data);
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyBagInfo(activityId);
        UpdateDetailView();
    }

    // 关闭界面
    public override void Close()
    {
        base.Close();
    }
}
