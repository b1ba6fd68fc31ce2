/*
 * Shows the boss drop allocation in three reward lists and closes itself when the allocation
 * countdown ends. Show starts a one-second timer and calls RefreshAuction, which reloads the lists
 * from FamilyMoedl and sets their row counts. The allocation-update event calls RefreshAuction
 * again while the window is listening. Each rendered row carries its FamilyBossAuctionData, so a
 * click can open the item tip. Close sends the allocation confirm request if time remains, then
 * stops the timer.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;

public class FamilyBossAwardWindow : UIBaseViewMode
{
    private UI_Family.UI_FamilyBossAwardWindow window;
    /// <summary>
    /// Created in Show and stopped in Close via clearTimer; the null check in Show keeps repeated
    /// Show calls from starting a second one-second timer.
    /// </summary>
    private FixedTimer m_timer = null;
    List<FamilyBossAuctionData> randList; //抽选
    List<FamilyBossAuctionData> auctionList; //拍卖
    List<FamilyBossAuctionData> biddingList; //竞价
    public override string name => "FamilyBossAwardWindow";
    public override string Package => "UI_Family";

    public override List<string> DependPackageList
    {
        get
        {
            var tempList = new List<string>();
            tempList.Add("UI_Public");
            return tempList;
        }

    }
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_Family.UI_FamilyBossAwardWindow>(); //初始化ui
        
        InitResource(window.m_cnt_resource);

        InitData();     //绑定数据
        InitBtns();     //按钮
        InitList();     //列表
    }

    private void InitData()
    {
    }

    private void InitBtns()
    {
        //右上角X按钮
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        // The close button keeps its click handler but is hidden, so OnClickClose is reached
        // through the allocation button's confirm callback or the countdown reaching zero.
        window.m_bg.GetChild("closeButton").visible = false;
        window.m_btn_allocation.onClick.Add(onClickAllocation);
    }

    private void OpenTips(EventContext context)
    {
        TipsMgr.Ins.OpenPopup(68, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    //右上角X
    public void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyBossAwardWindow>();
    }

    private void onClickAllocation()
    {
        // Nothing happens until the player accepts the confirm notice; only its callback calls
        // OnClickClose.
        TipsMgr.Ins.OpenNoticeConfirmWindow(180065, () =>
        {
            OnClickClose();
        });
    }

    private void InitList()
    {
        // Each renderer indexes its own list by row index, so the list fields must be set before
        // numItems is assigned, which RefreshAuction does in that order.
        window.m_list_rewards.itemRenderer = RendererAllRewards;
        window.m_list_auction.itemRenderer = RendererAuctionRewards;
        window.m_list_prices.itemRenderer = RendererBiddingRewards;
    }
    void RendererAllRewards(int index, GObject item)
    {
        setRewardItem(item, randList[index]);
    }
    void RendererAuctionRewards(int index, GObject item)
    {
        setRewardItem(item, auctionList[index]);
    }
    void RendererBiddingRewards(int index, GObject item)
    {
        setRewardItem(item, biddingList[index]);
    }

    private void onClickItem(EventContext context)
    {
        // The sender's data is the FamilyBossAuctionData stored by setRewardItem, which supplies
        // the id, type, index and feature passed to the tip panel.
        var data = (((GObject)context.sender).data as FamilyBossAuctionData);
        ItemTipsMgr.Ins.ShowItemTipPanel(data.Id, TipsType.FamilyBossRewardItem, data.Type, data.Index, data.Feature);
    }

    private void setRewardItem(GObject obj, object data)
    {
        UI_Family.UI_BossAwardItem item = obj as UI_Family.UI_BossAwardItem;
        var rewardData = data as FamilyBossAuctionData;
        CommonConfigItemData itemData = new CommonConfigItemData();
        // Only the config id and count come from the award; the remaining arguments are passed as
        // zero.
        itemData.Creation(rewardData.ConfigId, 0, rewardData.Count, 0, 0);
        setItemData(item.m_item, itemData, null);

        item.data = rewardData;

        item.onClick.Add(onClickItem);
    }


    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.FamilyBoss_AwardsAllocation_Update, RefreshAuction);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.FamilyBoss_AwardsAllocation_Update, RefreshAuction);
        base.RemoveListener();
    }
    /// <summary>
    /// Runs on each Show and on every allocation-update event, reloading all three lists: type 1
    /// fills randList, type 3 fills auctionList and type 2 fills biddingList.
    /// </summary>
    private void RefreshAuction()
    {
        randList = FamilyMoedl.Ins.getFamilyBossAwardDatasByType(1);
        auctionList = FamilyMoedl.Ins.getFamilyBossAwardDatasByType(3);
        biddingList = FamilyMoedl.Ins.getFamilyBossAwardDatasByType(2);
        if (randList.Count > 1)
        {
            // Sorts ascending by ItemQuality, so qualities 4, 2, 3 end up ordered 2, 3, 4; the
            // auction and bidding lists keep the model's order.
            randList.Sort((a, b) =>
            {
                return (a.ItemQuality - b.ItemQuality);
            });

        }
        window.m_list_rewards.numItems = randList.Count;
        window.m_list_auction.numItems = auctionList.Count;
        window.m_list_prices.numItems = biddingList.Count;

        // n102 is visible only when the auction list is empty, and n103 only when the bidding list
        // is empty.
        window.GetChild("n102").visible = auctionList.Count == 0 ? true : false;
        window.GetChild("n103").visible = biddingList.Count == 0 ? true : false;
        window.m_txt_desc.text = FGUIUtils.GetStringByLangID(50236);//文字描述
    }

    long auctionTime = -1;

    /// <summary>
    /// Each one-second tick reads AllocationTime from the model instead of counting down locally,
    /// so the shown value follows the model; at zero or below it calls OnClickClose.
    /// </summary>
    void TimeOutCallBack(FixedTimer obj)
    {
        var endTime = FamilyMoedl.Ins.AllocationTime;
        window.m_txt_time.SetVar("time", Utils.TimeHourMinuteSec(endTime)).FlushVars();
        if (endTime <= 0)
        {
            OnClickClose();
        }
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (null == m_timer)
        {
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack);
        }
        RefreshAuction();
    }
    void clearTimer()//关闭定时
    {
        if (null != m_timer)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    /// <summary>
    /// The confirm request is sent only while AllocationTime is still positive, and the timer is
    /// stopped after base.Close.
    /// </summary>
    public override void Close()
    {
        if (FamilyMoedl.Ins.AllocationTime > 0)
        {
            ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocateConfirm();
        }
        base.Close();
        clearTimer();
    }
}
