/*
 * Drives a lottery panel with three prize lists built from a config dictionary keyed by rank, a
 * scrolling feed of buyers, a list of past draws, a countdown to the next draw and a buy button.
 * Show asks the server for the page data. The reply arrives through the page-update event, and
 * RefreshView then copies its buyer list, starts the timers and refreshes the text, the button and
 * the winners list. Later single-buyer events add to the feed through RefreshBuyInfo. The buy
 * button first asks the server to check the purchase, and only a reply code of 0 opens a recharge
 * for pay id 380. RefreshBtn, SetText and WinRender read cmdInfo, so a page reply must arrive
 * before they run; Close stops both timers.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Public;
using UI_LuckLottery;
using UnityEngine;
using Zero;
using ProtoVO;
using BrinoVex;

public class LuckLotteryPigView : UIViewBase
{
    UI_LuckLotteryWindow m_window;
    LuckLotteryWindow m_mainWindow;

    UI_LuckLotteryPigView lotteryView;

    /// <summary>
    /// Prize config keyed by rank; RefreshList and SetItem read keys 1, 2 and 3, and each inner
    /// list holds the three ints passed in order to FGUIUtils.CreateItemData.
    /// </summary>
    Dictionary<int, List<List<int>>> prizeDic;

    List<List<int>> reward;

    FixedTimer m_timer;
    FixedTimer m_TextTimer;

    /// <summary>
    /// Latest page reply from the server; it is null until RefreshView stores the first one.
    /// </summary>
    AckPuManWuLiPage cmdInfo;
    AckPuManWuLiBuyInfo ackLotteryBuyInfo;
    Queue<PBLotteryBuyInfo> buyInfoQueue;
    List<PBLotteryBuyInfo> buyInfoList;
    private float scrollPrecent;

    private int currentPage = -1;
    private int maxPage = -1;
    /// <summary>
    /// Seconds left until the next draw, copied from LastLotteryTime and lowered by one each tick
    /// of the one-second timer; it is -1 until the first page reply.
    /// </summary>
    private int timeCount = -1;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LuckLotteryWindow>();
        m_window = getUiWindow<UI_LuckLotteryWindow>();
        lotteryView = m_window.m_LuckLotteryPigView;
        InitData();
        lotteryView.m_prizeList1.itemRenderer = (new ListItemRenderer(PrizeRenderOne));
        lotteryView.m_prizeList2.itemRenderer = (new ListItemRenderer(PrizeRenderTwo));
        lotteryView.m_prizeList3.itemRenderer = (new ListItemRenderer(PrizeRenderThree));
        lotteryView.m_prizeList1.onClickItem.Add(new EventCallback1(onClickItem));
        lotteryView.m_prizeList2.onClickItem.Add(new EventCallback1(onClickItem));
        lotteryView.m_prizeList3.onClickItem.Add(new EventCallback1(onClickItem));

        lotteryView.m_winList.itemRenderer = (new ListItemRenderer(WinRender));
        lotteryView.m_buyTipsContentList.itemRenderer = (new ListItemRenderer(BuyTipsRender));
        // A looping virtual list keeps cycling rows, so the steady ScrollDown in
        // TextTimeOutCallBack never stops at the end of the feed.
        lotteryView.m_buyTipsContentList.SetVirtualAndLoop();
        ((GTextField)(GRichTextField)(((GComponent)lotteryView.m_buyBtn)).GetChild("title")).singleLine = false;

        ((GObject)lotteryView.m_buyBtn).onClick.Add(new EventCallback1(BuyClick));
        ((GObject)lotteryView.m_leftArrow).onClick.Add(new EventCallback0(LeftPage));
        ((GObject)lotteryView.m_rightArrow).onClick.Add(new EventCallback0(RightPage));
        ((GObject)lotteryView.m_tips2).text = (FGUIUtils.GetStringByLangID(753003));
    }

    void InitData()
    {
        prizeDic = HotSingleton<ConfigAllControlMgr>.Ins.GetLotteryPirzePigData();
        buyInfoQueue = new Queue<PBLotteryBuyInfo>();
        buyInfoList = new List<PBLotteryBuyInfo>();
        currentPage = 1;
        maxPage = prizeDic.Count;
        reward = prizeDic[currentPage];
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckPuManWuLiPage>(EventID.ACTIVITY_LUCKLOTTERY_PIG_UPDATE, RefreshView);
        EventDispatcher.AddEventListener<AckPuManWuLiBuyInfo>(EventID.ACTIVITY_LUCKLOTTERYBUYINFO_PIG_UPDATE, RefreshBuyInfo);
        EventDispatcher.AddEventListener<AckCheckPuManWuLiBuy>(EventID.ACTIVITY_CHECKLUCKLOTTERYBUY_PIG_UPDATE, CheckBuy);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckPuManWuLiPage>(EventID.ACTIVITY_LUCKLOTTERY_PIG_UPDATE, RefreshView);
        EventDispatcher.RemoveEventListener<AckPuManWuLiBuyInfo>(EventID.ACTIVITY_LUCKLOTTERYBUYINFO_PIG_UPDATE, RefreshBuyInfo);
        EventDispatcher.RemoveEventListener<AckCheckPuManWuLiBuy>(EventID.ACTIVITY_CHECKLUCKLOTTERYBUY_PIG_UPDATE, CheckBuy);
    }

    public override void Show(params object[] data)
    {
        ((GObject)lotteryView.m_resource).visible = (false);
        // The request goes out before base.Show and its reply is handled later by RefreshView,
        // while RefreshList needs only the config loaded in InitData and can fill the prize lists
        // at once.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPuManWuLiPage();
        base.Show(data);
        RefreshList();
    }

    void BuyTipsRender(int index, GObject item)
    {
        UI_BuyTextItem _item = item as UI_BuyTextItem;
        PBLotteryBuyInfo data = buyInfoList[index];
        // Each feed row shows the buyer name in orange markup followed by a fixed localized
        // phrase; the text is cleared first because a virtual list reuses its rows.
        string dataString = FGUIUtils.GetStringByLangID(730052);
        ((GObject)_item.m_title).text = ("");
        ((GObject)_item.m_title).text += ("[color=#FF9C00]" + data.Name + "[/color]" + dataString);
    }

    void WinRender(int index, GObject item)
    {
        UI_WinItem _item = item as UI_WinItem;
        PBLotteryOpenInfo data = cmdInfo.OpenInfos[index];
        // Type starts at 1 but controller pages start at 0, so Type 1 selects page 0.
        _item.m_stateCtr.selectedIndex = (data.Type  - 1);
        ((GObject)_item.m_nameContent).text = ("");
        string nameContent = "";
        // With no names a localized placeholder is shown; otherwise names are joined by newlines
        // with none after the last, e.g. [A, B] gives "A\nB".
        if (data.Name.Count <= 0)
        {
            nameContent += FGUIUtils.FormatStringByLangID(80186);
        }
        else
        {
            for (int i1 = 0; i1 < data.Name.Count; i1++)
            {
                string name = data.Name[i1];
                if (i1 < data.Name.Count - 1)
                {
                    nameContent += name + "\n";
                }
                else
                {
                    nameContent +=  name;
                }
            }
        }

        ((GObject)_item.m_nameContent).text += (nameContent);

    }

    void onClickItem(EventContext context)
    {
        // The clicked cell carries the item data that SetItem stored on it, so its ConfigId opens
        // the matching item tip.
        Item data = (context.data as UI_PublicItem).data as Item;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.ConfigId, TipsType.NormalItem, context.data);
    }

    void PrizeRenderOne(int index, GObject item)
    {
        SetItem(1, index, item);
    }
    void PrizeRenderTwo(int index, GObject item)
    {

        SetItem(2, index, item);
    }
    void PrizeRenderThree(int index, GObject item)
    {

        SetItem(3, index, item);
    }
    /// <summary>
    /// rank picks the prize list and index picks the triple within it; the item data is stored on
    /// the cell so that onClickItem can read it back.
    /// </summary>
    void SetItem(int rank, int index, GObject item)
    {
        UI_PublicItem _item = item as UI_PublicItem;
        List<int> data = prizeDic[rank][index];
        var itemData = FGUIUtils.CreateItemData(data[0], data[1], data[2]);
        item.data = (itemData);
        FGUIUtils.SetPublicItem(_item, itemData,"", true);
    }
    void OpenTips(EventContext context)
    {

    }

    void RightPage()
    {
        currentPage++;
        RefreshList();
    }

    void LeftPage()
    {
        currentPage--;
        RefreshList();
    }

    /// <summary>
    /// Only asks the server whether the purchase is allowed; CheckBuy handles the answer.
    /// </summary>
    void BuyClick(EventContext context)
    {
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqCheckPuManWuLiBuy();
    }

    /// <summary>
    /// Stops the countdown and drops it, so the null check in SetTimer can start a new one.
    /// </summary>
    void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    void clearTextTimer()
    {
        if (m_TextTimer != null)
        {
            m_TextTimer.Stop();
            m_TextTimer = null;
        }
    }

    void RefreshView(AckPuManWuLiPage data)
    {
        // Rebuilds the feed from the full snapshot in the reply, replacing rows that earlier
        // single-buyer events added.
        buyInfoList.Clear();
        cmdInfo = data;
        timeCount = (int)data.LastLotteryTime;
        buyInfoQueue.Clear();
        ((GObject)lotteryView.m_buyTipsContent).text = ("");
        for (int i = 0; i < cmdInfo.BuyInfos.Count; i++)
        {
            PBLotteryBuyInfo info = cmdInfo.BuyInfos[i];
            buyInfoList.Add(info);
        }
        ((GComponent)lotteryView.m_buyTipsContent).scrollPane.ScrollBottom();
        lotteryView.m_buyTipsContentList.numItems = buyInfoList.Count;
        // Height is 24 px per row minus 1, capped at 211: 5 rows give 5*26 - 2*5 - 1 = 119, and 9
        // rows give 215, which is capped to 211.
        var height = buyInfoList.Count * 26 - 2 * buyInfoList.Count - 1;
        height = height > 211 ? 211 : height;
        ((GObject)lotteryView.m_buyTipsContentList).height = (height);
        
        // These run after cmdInfo and timeCount are set above, because each of them reads those
        // fields.
        SetTimer();
        SetText();
        RefreshBtn();
        RefreshWinList();

        
    }

    private void RefreshWinList()
    {
        lotteryView.m_winList.numItems = (cmdInfo.OpenInfos.Count);
    }

    void RefreshBuyInfo(AckPuManWuLiBuyInfo obj)
    {
        ackLotteryBuyInfo = obj;

        SetBuyList();
    }

    void CheckBuy(AckCheckPuManWuLiBuy obj)
    {
        // Code 0 means the check passed and starts the recharge for pay id 380, the same id
        // RefreshBtn prices; any other code is shown as an error tip.
        if (obj.Code == 0)
        {
            HotSingleton<HttpNetworkMgr>.Ins.httpRecharge(380);
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(obj.Code);
        }
    }

    void SetBuyList()
    {
        if (ackLotteryBuyInfo.BuyInfo == null)
        {
            Log.Zero1("购买数据为空");
            return;
        }
        // Keeps the buyer feed near 31 entries by dropping the oldest before adding; numItems
        // is reset after the add, so the virtual list shows the new entry.
        if (buyInfoList.Count > 30)
        {
            buyInfoList.RemoveAt(0);
        }
        buyInfoList.Add(ackLotteryBuyInfo.BuyInfo);
        lotteryView.m_buyTipsContentList.numItems = buyInfoList.Count;
        // Rechecks the button state after each new purchase push.
        RefreshBtn();
    }

    void TextTimeOutCallBack(FixedTimer obj)
    {
        // Runs every 0.05 s; once more than 9 rows exist the feed overflows its capped height, so
        // each tick moves it down a little without animation, giving a smooth scroll.
        if (buyInfoList != null && buyInfoList.Count > 9)
        {
            ((GComponent)lotteryView.m_buyTipsContentList).scrollPane.ScrollDown(0.05f, false);
        }
    }

    void RefreshBtn()
    {
        ((GComponent)lotteryView.m_buyBtn).GetController("ctrl_price_type").selectedIndex = 0;
        // Three states: buyable with under 600 seconds to the draw shows a closed label and a
        // disabled button, buyable otherwise shows the price, and not buyable shows another label.
        // TimeOutCallBack calls this every second, so the button locks itself once the countdown
        // drops below 600.
        if (cmdInfo.IsCanBuy && timeCount < 600)
        {
            lotteryView.m_buyBtn.title = FGUIUtils.GetStringByLangID(753002);
            ((GObject)lotteryView.m_buyBtn).enabled = (false);
            ((GObject)lotteryView.m_resource).visible = (false);
            return;
        }
        if (cmdInfo.IsCanBuy)
        {
            int payId = 380;

            var payVo = HotSingleton<ConfigPayMgr>.Ins.getVO(payId);
            lotteryView.m_buyBtn.title = payVo.rmb.ToString() + FGUIUtils.GetStringByLangID(520490);
            // For foreign or regional builds the title is replaced with a currency prefix and the
            // dollar price.
            if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
            {
                lotteryView.m_buyBtn.title = GameConfig.GAME_PAY_COIN + payVo.dollar;
            }
            ((GObject)lotteryView.m_buyBtn).enabled = (true);
            ((GObject)lotteryView.m_resource).visible = (true);
            // When this service flag is on, the other price page shows ten times the rmb price,
            // e.g. rmb 6 shows 60.
            if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
            {
                ((GComponent)lotteryView.m_buyBtn).GetController("ctrl_price_type").selectedIndex = 1;
                ((GObject)(((GComponent)lotteryView.m_buyBtn).GetChild("txt_price_tk").asTextField)).text = (payVo.rmb * 10).ToString();
            }
        }
        else
        {
            lotteryView.m_buyBtn.title = FGUIUtils.GetStringByLangID(753001);
            ((GObject)lotteryView.m_buyBtn).enabled = (false);
            ((GObject)lotteryView.m_resource).visible = (false);
        }
    }

    void SetText()
    {
        lotteryView.m_currentVersionText.SetVar("page", cmdInfo.ThisPhase.ToString()).FlushVars();
        // Page 1 when the current phase equals the previous one, page 0 otherwise.
        lotteryView.m_versionCtr.selectedIndex = cmdInfo.ThisPhase == cmdInfo.BeforePhase ? 1 : 0;
        lotteryView.m_lastVersionText.SetVar("Version", cmdInfo.BeforePhase.ToString()).FlushVars();
    }

    void RefreshList()
    {
        lotteryView.m_prizeList1.numItems = (prizeDic[1].Count);
        lotteryView.m_prizeList2.numItems = (prizeDic[2].Count);
        lotteryView.m_prizeList3.numItems = (prizeDic[3].Count);
    }

    void SetTimer()
    {
        // The feed scroller is created once and runs until Close, so repeated page replies never
        // start a second one.
        if (m_TextTimer == null)
        {
            m_TextTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 0.05f, TextTimeOutCallBack);
        }
        // At zero the countdown stops, the text shows 0 and a new page is requested; its reply
        // runs RefreshView again with the next draw time.
        if (timeCount == 0)
        {
            Log.Zero2("清理计时器");
            clearTimer();
            lotteryView.m_timeCtr.selectedIndex = 1;
            lotteryView.m_timeText.SetVar("time", Utils.TimeHourMinuteSec(0)).FlushVars();
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPuManWuLiPage();
        }
        else if (m_timer == null)
        {
            // Starts only when no countdown is running; a reply that arrives mid-countdown just
            // replaces timeCount, which the running timer then continues from.
            lotteryView.m_timeText.SetVar("time", Utils.TimeHourMinuteSec(timeCount)).FlushVars();
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeCount, 1, TimeOutCallBack);
        }
    }

    void TimeOutCallBack(FixedTimer obj)
    {
        timeCount--;
        // Page 0 while more than 1800 seconds remain and page 1 after that; e.g. 1801 drops to
        // 1800 and switches to page 1.
        lotteryView.m_timeCtr.selectedIndex = timeCount > 1800 ? 0 : 1;
        RefreshBtn();
        lotteryView.m_timeText.SetVar("time", Utils.TimeHourMinuteSec(timeCount)).FlushVars();
        // Clamped at zero so that SetTimer takes its zero branch and requests the next page.
        if (timeCount <= 0)
        {
            timeCount = 0;
            SetTimer();
        }
    }

    public override void Close()
    {
        clearTimer();
        clearTextTimer();
        base.Close();
    }
}
