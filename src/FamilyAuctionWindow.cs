/*
 * Shows the family boss auction screen with two lists: every item up for auction, and the items
 * the player has bid on, each with a per-item countdown. Show requests both data sets from the
 * server. The replies arrive as events handled by RefreshAuction and RefreshMyAuction, which store
 * the message, rebuild the countdown dictionaries keyed by item Id through SetTimeData, and set
 * the list counts so the renderers draw each row. A one-second timer, started in Show and stopped
 * in Close, decrements the announcement countdown and every item's remaining milliseconds, asks
 * the server to settle items that reach zero, and re-sets the list counts to redraw.
 */
#region using

using FairyGUI;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using ILGame;
using UI_Family;
using UI_Public;
using UnityEngine;
using Zero;
using BrinoVex;

#endregion

public class FamilyAuctionWindow : UIBaseViewMode
{
    private UI_FamilyAuctionWindow window;
    /// <summary>
    /// Latest reply listing the player's own auctions; null until the first Family_MyAuction_Update
    /// event, and MyAuctionRender indexes into it, so that list only gets rows after the event sets
    /// its count.
    /// </summary>
    private ProtoVO.AckFamilyBossMyAuction myAuctionCmdInfo;
    private ProtoVO.AckFamilyBossAuctionInfo allAuctionCmdInfo;
    /// <summary>
    /// Remaining time in milliseconds per auction item, keyed by the item's Id; the timer subtracts
    /// 1000 on each tick.
    /// </summary>
    private Dictionary<int, AuctionTimeData> allAuctionTimeDic;
    private Dictionary<int, AuctionTimeData> myAuctionTimeDic;

    /// <summary>
    /// Bid records of each of the player's auctions, keyed by the item's position in
    /// myAuctionCmdInfo.AuctionList rather than by its Id.
    /// </summary>
    private Dictionary<int, List<ProtoVO.PBFamilyBossRecords>> recordDic;

    //竞拍公告倒计时
    private long auctionTime = -1;
    //计时器
    private FixedTimer m_timer;

    #region override

    public override string name => "FamilyAuctionWindow";
    public override string Package => "UI_Family";
    /// <summary>
    /// Builds a new list on every read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> lit = new List<string>();
            lit.Add("UI_Public");
            return lit;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    /// <summary>
    /// The window must be fetched first because every later step uses it, and InitData creates the
    /// dictionaries that the refresh handlers clear.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_FamilyAuctionWindow>();
        InitResource(window.m_cnt_resource);
        InitData();
        InitBtns();
        InitList();
    }

    private void InitData()
    {
        allAuctionTimeDic = new Dictionary<int, AuctionTimeData>();
        myAuctionTimeDic = new Dictionary<int, AuctionTimeData>();
        recordDic = new Dictionary<int, List<ProtoVO.PBFamilyBossRecords>>();
    }

    /// <summary>
    /// Returns null for an index with no entry, for example before the first personal-auction
    /// reply.
    /// </summary>
    public List<ProtoVO.PBFamilyBossRecords> GetRecordsList(int index)
    {
        if (recordDic.ContainsKey(index))
        {
            return recordDic[index];
        }
        return null;
    }

    /// <summary>
    /// Rebuilds recordDic from myAuctionCmdInfo: each auction gets a copy of its Records sorted
    /// with SortUtils.SortFamilyAuctionPrice, so the protobuf field itself is not reordered; with
    /// no reply yet the dictionary stays empty.
    /// </summary>
    public void SetRecordsData()
    {
        recordDic.Clear();
        if (myAuctionCmdInfo != null)
        {
            RepeatedField<ProtoVO.PBFamilyBossAuctionItme> temp = myAuctionCmdInfo.AuctionList;
            int count = temp.Count;
            for (int i = 0; i < count; i++)
            {
                ProtoVO.PBFamilyBossAuctionItme PBFamilyBossData = temp[i];
                List<ProtoVO.PBFamilyBossRecords> recordsList = new List<ProtoVO.PBFamilyBossRecords>();
                for (int j = 0; j < PBFamilyBossData.Records.Count; j++)
                {
                    recordsList.Add(PBFamilyBossData.Records[j]);
                }
                recordsList.Sort(SortUtils.SortFamilyAuctionPrice);
                // Keyed by position i, matching the index MyAuctionRender receives.
                recordDic.Add(i, recordsList);
            }
        }

    }
    //初始化监听
    private void InitBtns()
    {
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_tipsBtn.onClick.Add(OpenTips);
    }

    private void OpenTips(EventContext context)
    {
        TipsMgr.Ins.OpenPopup(68, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    //关闭界面
    public void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyAuctionWindow>();
    }

    private void InitList()
    {
        // The full list is virtual, so only visible rows are created and rendered; the personal
        // list is not, so every one of its rows is rendered when numItems is set.
        window.m_auctionList.itemRenderer = AuctionRender;
        window.m_auctionList.SetVirtual();

        window.m_myAuctionList.itemRenderer = MyAuctionRender;
    }

    /// <summary>
    /// Fills one row of the personal list; the countdown comes from myAuctionTimeDic by the item's
    /// Id and the bid history from recordDic by index, and RefreshMyAuction fills both before
    /// setting numItems.
    /// </summary>
    private void MyAuctionRender(int index, GObject item)
    {
        UI_MyAuctionuItem itemRender = item as UI_MyAuctionuItem;

        ProtoVO.PBFamilyBossAuctionItme data = myAuctionCmdInfo.AuctionList[index];
        // State 1 (auctioning) is shown on page 0 (not opened) while the status Countdown equals
        // 1; otherwise the controller page is the raw state listed on AuctionTimeData.
        if (data.State == 1 && FamilyMoedl.Ins.familyBossAuctionStatus.Countdown == 1)
        {
            itemRender.m_stateCtr.selectedIndex = 0;
        }
        else
        {
            itemRender.m_stateCtr.selectedIndex = data.State;
        }

        var classVO = ConfigFamilyAuctionCompanyMgr.Ins.getVO(data.ItemId);

        var itemVo = ConfigItemMgr.Ins.getVO(classVO.itemId);

        itemRender.m_itemName.text = FGUIUtils.GetStringByLangID(itemVo.name, true);
        itemRender.m_currentPrice.text = data.Bidding.ToString();
        // Stored time is in milliseconds; dividing by 1000 gives whole seconds, e.g. 65500 becomes
        // 65.
        itemRender.m_time.text = Utils.TimeHourMinuteSec((int)(myAuctionTimeDic[data.Id].time / 1000));
        var item1 = FGUIUtils.CreateItemData(classVO.itemId, data.ItemNum);
        // The Item is stored on both the row and the frame so onClickItem can read it from the
        // clicked sender.
        item.data = item1;
        var itemFrame1 = itemRender.m_auctionItem as UI_PublicItem;
        FGUIUtils.SetPublicItem(itemFrame1, item1);
        itemFrame1.data = item1;
        itemFrame1.onClick.Add(onClickItem);
        itemRender.m_auctionBtn.data = data;
        itemRender.m_auctionBtn.onClick.Add(AuctionClick);

        // Ties the record list to its toggle button so Expend resizes the list of the same row.
        var c = new ExpendData();
        var lits = recordDic[index];
        var len = lits.Count;
        // Rows are reused, so old record entries go back to the pool before one entry per record
        // is added.
        itemRender.m_expandRecordList.RemoveChildrenToPool();
        for (var i = 0; i < len; i++)
        {
            var com = itemRender.m_expandRecordList.AddItemFromPool() as UI_MyAuctionRecordCom;
            var vo = lits[i];
            com.m_nick.text = vo.NickName;
            com.m_price.SetVar("value", vo.Num.ToString()).FlushVars();
        }
        // The toggle's current selection decides the height, so a redraw keeps a row expanded or
        // collapsed; collapsed means zero height rather than hidden.
        if (itemRender.m_expendBtn.selected)
        {
            itemRender.m_expandRecordList.ResizeToFit();
        }
        else
        {
            itemRender.m_expandRecordList.height = 0;
        }
        c.minList = itemRender.m_expandRecordList;
        c.btn = itemRender.m_expendBtn;
        itemRender.m_expendBtn.data = c;
        itemRender.m_expendBtn.onClick.Add(Expend);
    }

    class ExpendData
    {
        public GList minList;
        public GButton btn;
    }

    /// <summary>
    /// Fits the record list to its content when the button is selected and sets it to zero height
    /// otherwise, using the ExpendData stored on the button.
    /// </summary>
    private void Expend(EventContext context)
    {
        var btn = (GButton)context.sender;
        var data = (ExpendData)btn.data;
        if (data.btn.selected)
        {
            data.minList.ResizeToFit();
        }
        else
        {
            data.minList.height = 0;
        }
    }

    private void AuctionRender(int index, GObject item)
    {
        UI_AuctionCom itemRender = item as UI_AuctionCom;

        ProtoVO.PBFamilyBossAuctionItme data = allAuctionCmdInfo.AuctionList[index];
        if (data.State == 1 && FamilyMoedl.Ins.familyBossAuctionStatus.Countdown == 1)
        {
            itemRender.m_stateCtr.selectedIndex = 0;
        }
        else
        {
            itemRender.m_stateCtr.selectedIndex = data.State;
        }

        var classVO = ConfigFamilyAuctionCompanyMgr.Ins.getVO(data.ItemId);

        var itemVo = ConfigItemMgr.Ins.getVO(classVO.itemId);

        itemRender.m_itemName.text = FGUIUtils.GetStringByLangID(itemVo.name, true);
        // Floor price is the configured per-unit floorPrice times ItemNum, e.g. 50 per unit with 3
        // items shows 150.
        itemRender.m_floorPrice.SetVar("value", (classVO.floorPrice * data.ItemNum).ToString()).FlushVars();
        itemRender.m_currentPrice.SetVar("value", data.Bidding.ToString()).FlushVars();
        string tmpStr = Utils.TimeHourMinuteSec((int)(allAuctionTimeDic[data.Id].time / 1000));
        string strAuctionTime = (tmpStr == "00:00") ? "00:00" : tmpStr;
        itemRender.m_timeText.text = strAuctionTime;
        var item1 = FGUIUtils.CreateItemData(classVO.itemId, data.ItemNum);
        item.data = item1;
        var itemFrame1 = itemRender.m_auctionItem as UI_PublicItem;
        FGUIUtils.SetPublicItem(itemFrame1, item1);
        itemFrame1.data = item1;
        itemFrame1.onClick.Add(onClickItem);
        itemRender.m_auctionBtn.data = data;
        itemRender.m_auctionBtn.onClick.Add(AuctionClick);
    }

    private void onClickItem(EventContext context)
    {
        // The sender's data is the Item set by a renderer; its ConfigId selects the tip to show.
        Item item = ((GObject)context.sender).data as Item;
        ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
    }



    //竞拍回调
    private void AuctionClick(EventContext context)
    {
        // The button carries the protobuf item set by a renderer, passed as the argument of the
        // bidding window.
        ProtoVO.PBFamilyBossAuctionItme data = (ProtoVO.PBFamilyBossAuctionItme)((GObject)context.sender).data;
        Singleton<WindowManager>.Instance.Open<FamilyAucitonItemWindow>(data);
    }

    #endregion

    #region listener
    public override void AddListener()
    {
        // Subscribes to the replies of the two requests that Show sends.
        BrinoVex.EventDispatcher.AddEventListener<ProtoVO.AckFamilyBossAuctionInfo>(EventID.Family_Auction_Update, RefreshAuction);
        BrinoVex.EventDispatcher.AddEventListener<ProtoVO.AckFamilyBossMyAuction>(EventID.Family_MyAuction_Update, RefreshMyAuction);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        // Removes the same handlers under the same event IDs that AddListener registered.
        BrinoVex.EventDispatcher.RemoveEventListener<ProtoVO.AckFamilyBossAuctionInfo>(EventID.Family_Auction_Update, RefreshAuction);
        BrinoVex.EventDispatcher.RemoveEventListener<ProtoVO.AckFamilyBossMyAuction>(EventID.Family_MyAuction_Update, RefreshMyAuction);
        base.RemoveListener();
    }
    #endregion

    #region logic

    /// <summary>
    /// Stores the full auction reply, reloads the countdowns and sets the list count, which redraws
    /// the visible rows.
    /// </summary>
    void RefreshAuction(ProtoVO.AckFamilyBossAuctionInfo obj)
    {
        allAuctionCmdInfo = obj;
        allAuctionTimeDic.Clear();
        // EndCD is in milliseconds while auctionTime counts seconds, e.g. 90500 becomes 90.
        this.auctionTime = allAuctionCmdInfo.EndCD / 1000;
        allAuctionTimeDic = SetTimeData(allAuctionTimeDic, allAuctionCmdInfo.AuctionList);
        window.m_auctionList.numItems = allAuctionCmdInfo.AuctionList.Count;
        window.m_currentAuctionAll.SetVar("value", allAuctionCmdInfo.Total.ToString()).FlushVars();
        // The shown share is Total times the FamilyAuctionBonus percentage, rounded down: a total
        // of 1234 with a bonus of 10 gives floor(123.4) = 123.
        window.m_myAuctionPrice.SetVar("value", Mathf.Floor((allAuctionCmdInfo.Total * ConfigAllControlVO.FamilyAuctionBonus) / 100f).ToString()).FlushVars();
    }

    void RefreshMyAuction(ProtoVO.AckFamilyBossMyAuction obj)
    {
        myAuctionCmdInfo = obj;
        myAuctionTimeDic.Clear();
        // Records are rebuilt before numItems is set, because setting it on this non-virtual list
        // renders every row at once and each row reads recordDic and myAuctionTimeDic.
        SetRecordsData();
        myAuctionTimeDic = SetTimeData(myAuctionTimeDic, myAuctionCmdInfo.AuctionList);
        window.m_myAuctionList.numItems = myAuctionCmdInfo.AuctionList.Count;
    }

    //计时器回调
    private void TimeOutCallBack(FixedTimer obj)
    {
        // Runs once a second; the announcement countdown is clamped at 0, and the label is only
        // written while time remains, so at 0 it keeps the last value written.
        auctionTime--;
        if (auctionTime <= 0)
        {
            auctionTime = 0;
        }
        else
        {
            string tmpStr = Utils.TimeHourMinuteSec((int)(auctionTime));
            string strAuctionTime = (tmpStr == "00:00") ? "00:00" : tmpStr;
            window.m_auctionTime.SetVar("time", strAuctionTime).FlushVars();
        }
        //竞拍珍藏
        foreach (var item in allAuctionTimeDic)
        {
            long time = item.Value.time;
            int key = item.Key;
            // Each item's time drops by 1000 ms per tick and stops at 0.
            time -= 1000;
            if (time <= 0)
            {
                time = 0;
                // item.Value.time still holds the old value here, so the settle request is sent
                // only on the tick that crosses zero, not again for an item already at 0; it also
                // needs state 1 and status Countdown 2.
                if (item.Value.time > 0 && item.Value.state == 1 && FamilyMoedl.Ins.familyBossAuctionStatus.Countdown == 2)
                {
                    ProxyMgr.Ins.familyProxy.ReqFamilyBossEndTime(item.Value.itemId, item.Value.bidderId);
                }
                item.Value.time = time;
            }
            else
            {
                item.Value.time = time;
            }
        }


        //我的竞拍
        foreach (var item in myAuctionTimeDic)
        {
            long time = item.Value.time;
            int key = item.Key;
            // Same countdown and settle request for the player's own auctions; an item present in
            // both dictionaries can send the request from each loop.
            time -= 1000;
            if (time <= 0)
            {
                time = 0;
                if (item.Value.time > 0 && item.Value.state == 1 && FamilyMoedl.Ins.familyBossAuctionStatus.Countdown == 2)
                {
                    ProxyMgr.Ins.familyProxy.ReqFamilyBossEndTime(item.Value.itemId, item.Value.bidderId);
                }
                item.Value.time = time;
            }
            else
            {
                item.Value.time = time;
            }
        }
        // Re-setting numItems redraws rows so the new times appear; the null checks cover ticks
        // before the first reply.
        if (allAuctionCmdInfo != null)
            window.m_auctionList.numItems = allAuctionCmdInfo.AuctionList.Count;

        if (myAuctionCmdInfo != null)
            window.m_myAuctionList.numItems = myAuctionCmdInfo.AuctionList.Count;
    }

    /// <summary>
    /// Adds an entry per auction item keyed by Id, or overwrites fields of an existing one, and
    /// returns the same dictionary; because both callers clear it first, the update branch is
    /// reached only when one reply lists an Id twice.
    /// </summary>
    private Dictionary<int, AuctionTimeData> SetTimeData(Dictionary<int, AuctionTimeData> dic, RepeatedField<ProtoVO.PBFamilyBossAuctionItme> cmdList)
    {
        foreach (var item in cmdList)
        {
            if (dic.ContainsKey(item.Id))
            {
                dic[item.Id].itemId = item.Id; dic[item.Id].time = item.Cd; dic[item.Id].bidderId = item.Bidding;
            }
            else
            {
                dic.Add(item.Id, new AuctionTimeData(item.Id, item.Cd, item.BidderId, item.State));
            }
        }
        return dic;
    }

    /// <summary>
    /// Must be a class: the timer assigns item.Value.time inside a foreach over the dictionary,
    /// which only works on a reference type.
    /// </summary>
    private class AuctionTimeData
    {
        public int itemId;
        public long time;
        public int bidderId;
        public int state;//物品的状态 0:未开启  1:正在竞拍  2:竞拍成功  3：流拍

        public AuctionTimeData(int _itemId, long _time, int _bidderId, int _state)
        {
            itemId = _itemId;
            time = _time;
            bidderId = _bidderId;
            state = _state;
        }
    }
    #endregion

    #region show hide

    /// <summary>
    /// Sends both requests on every show; the timer starts with no delay, ticks every second and is
    /// created only when none runs, so repeated shows do not stack timers.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        ProxyMgr.Ins.familyProxy.ReqFamilyBossAuctionInfo();
        ProxyMgr.Ins.familyProxy.ReqFamilyBossMyAuction();
        if (m_timer == null)
        {
            //每一秒执行
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack, null);
        }
    }

    /// <summary>
    /// Clearing the field lets the next Show start a new timer.
    /// </summary>
    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
    public override void Close()
    {
        base.Close();
        clearTimer();
    }
    #endregion
}
