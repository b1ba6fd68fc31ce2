/*
 * Shows the diamond top-up list. Show runs UpdateView, which loads the diamond RechargeInfo
 * entries from RechargeModel and sets the list size. It then runs OnIosJudge, which may replace
 * that list with only the entries whose PayVO.isopen is 1. RenderRewardItem fills each row from
 * its PayVO and stores the PayVO ID in the row's data. OnClickRecharge reads that ID back when a
 * row is clicked and passes it to httpRecharge.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Collections.Generic;
using UI_Recharge;
using UniRx;
using UnityEngine;
using BrinoVex;

/// <summary>
/// 充值窗口
/// 充值只显示钻石
/// </summary>
public class RechargeWindow : ActivityBaseWindow
{
    private UI_RechargeWindow window;
    /// <summary>
    /// Backs the rendered rows by index. It is reassigned before each numItems change so the row
    /// count and the data agree.
    /// </summary>
    private List<RechargeInfo> mRechargeList;

    public override string name
    {
        get { return "RechargeWindow"; }
    }

    public override string Package
    {
        get { return "UI_Recharge"; }
    }

    //主要靠独立的活动列表开启和关闭
    public override ActivityType ActType
    {
        get { return ActivityType.None; }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    #region 生命周期

    public override void Init()
    {
        base.Init();
        AddBlackView();
        window = getUiWindow<UI_RechargeWindow>();

        SetCloseBtn(window.m_btn_close);

        //初始化列表
        window.m_list_items.itemRenderer = RenderRewardItem;
        window.m_list_items.onClickItem.Add(OnClickRecharge);
    }

  
    private void OnClose()
    {
 
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();

        //Ios判定执行
        OnIosJudge();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    #endregion

    /// <summary>
    /// 刷新界面
    /// </summary>
    void UpdateView()
    {
        mRechargeList = HotSingleton<RechargeModel>.Ins.GetRechargeListByType(RechargeType.Diamond);
        window.m_list_items.numItems = mRechargeList.Count;
    }

    void RenderRewardItem(int index, GObject itemObj)
    {
        RechargeInfo rechargeInfo = mRechargeList[index];

        UI_ComDiamondItem item = itemObj as UI_ComDiamondItem;
        item.m_txt_reward.text = rechargeInfo.PayVO.award.ToString();   //活动奖励额外显示
        item.m_txt_price.SetVar("price", rechargeInfo.PayVO.rmb.ToString()).FlushVars();
        item.icon = FGUIUtils.GetLoaderUrl("UI_Public", rechargeInfo.PayVO.icon);
        // The row keeps the PayVO ID, so the click handler needs no index lookup into
        // mRechargeList.
        item.data = rechargeInfo.PayVO.ID;

        //国外切换货币
        if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
        {
            item.m_txt_price.text = GameConfig.GAME_PAY_COIN + rechargeInfo.PayVO.dollar;
            //关掉余额
            item.m_txt_score.visible = false;
        }

        //是否走特殊抖音价格
        if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
        {
            // The alternate price field shows rmb times ten; for example, rmb 6 displays 60.
            // Controller index 1 is set with it, and every other row gets index 0 with the normal
            // price.
            item.m_txt_price_tk.SetVar("price", (rechargeInfo.PayVO.rmb * 10).ToString()).FlushVars();
            item.m_ctrl_price_type.selectedIndex = 1;
        }
        else
        {
            item.m_ctrl_price_type.selectedIndex = 0;
        }
    }

    #region 响应

    /// <summary>
    /// 点击充值按钮
    /// </summary>
    /// <param name="context"></param>
    private void OnClickRecharge(EventContext context)
    {
        // context.data is the clicked list row, whose data was set to the PayVO ID in
        // RenderRewardItem.
        int itemId = (int)(context.data as UI_ComDiamondItem).data;
        HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(itemId);      
    }

    #endregion

    /// <summary>
    /// IOS审核期间只显示开放的充值项
    /// </summary>
    public override void OnIosJudge()
    {
        base.OnIosJudge();
        // Runs after UpdateView in Show. When the check passes, it replaces the full list with the
        // subset where isopen equals 1 and resizes the list again.
        if (HotSingleton<ConfigServiceMgr>.Ins.IsNewIosCopyrighted())
        {
            mRechargeList = HotSingleton<RechargeModel>.Ins.GetRechargeListByType(RechargeType.Diamond).FindAll(s=>s.PayVO.isopen == 1);
            window.m_list_items.numItems = mRechargeList.Count;
        }
    }
}
