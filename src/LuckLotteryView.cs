/*
 * Runs the lottery tab: it renders three fixed prize tiers from config, a looping feed of recent
 * purchases, a list of past draw results and a countdown that drives the buy button. Show asks the
 * server for the page, and the reply lands in RefreshView, which replaces the shared cmdInfo,
 * timeCount and buy feed, then restarts timers and redraws. Single purchase events append to the
 * feed through SetBuyList. Pressing buy sends a check request, and CheckBuy starts the recharge
 * only when that check returns code 0. Two timers run: a 0.05 step that keeps the feed scrolling
 * and a one-second countdown.
 */
using BrinoVex;
using System.Collections.Generic;
using FairyGUI;
using Zero;
using ProtoVO;
using UI_LuckLottery;
using ILGame;

public class LuckLotteryView : UIViewBase
{
    private UI_LuckLotteryWindow m_window;
    private LuckLotteryWindow m_mainWindow;
    private UI_LuckLotteryView lotteryView;

    private int currentPage = -1;
    private int maxPage = -1;

    private int timeCount = -1;
    private Dictionary<int, List<List<int>>> prizeDic;
    private List<List<int>> reward;
    private FixedTimer m_timer;
    private FixedTimer m_TextTimer;
    private AckLotteryPage cmdInfo;

    private AckLotteryBuyInfo ackLotteryBuyInfo;
    private Queue<PBLotteryBuyInfo> buyInfoQueue;
    private List<PBLotteryBuyInfo> buyInfoList;
    private float scrollPrecent;

    /// <summary>
    /// The parent window must be passed in, since getWindow reads it back. Item renderers are
    /// assigned before any list count is set.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LuckLotteryWindow>();
        m_window = getUiWindow<UI_LuckLotteryWindow>();
        lotteryView = m_window.m_LuckLotteryView;
        InitData();
        lotteryView.m_prizeList1.itemRenderer = PrizeRenderOne;
        lotteryView.m_prizeList2.itemRenderer = PrizeRenderTwo;
        lotteryView.m_prizeList3.itemRenderer = PrizeRenderThree;

        lotteryView.m_prizeList1.onClickItem.Add(onClickItem);
        lotteryView.m_prizeList2.onClickItem.Add(onClickItem);
        lotteryView.m_prizeList3.onClickItem.Add(onClickItem);

        lotteryView.m_winList.itemRenderer = WinRender;

        lotteryView.m_buyTipsContentList.itemRenderer = BuyTipsRender;
        // Virtual and looping, so the 0.05 scroll timer can keep scrolling the feed without
        // reaching an end.
        lotteryView.m_buyTipsContentList.SetVirtualAndLoop();
        (lotteryView.m_buyBtn.GetChild("title") as GRichTextField).singleLine = false;
        lotteryView.m_buyBtn.onClick.Add(BuyClick);

        lotteryView.m_leftArrow.onClick.Add(LeftPage);
        lotteryView.m_rightArrow.onClick.Add(RightPage);

        lotteryView.m_tipsBtn.onClick.Add(OpenTips);

        lotteryView.m_tips2.text = FGUIUtils.GetStringByLangID(1000003);
    }

    # region 数据
    /// <summary>
    /// prizeDic must contain key 1 here, and RefreshList later needs keys 1, 2 and 3, or the lookup
    /// throws.
    /// </summary>
    private void InitData()
    {
        prizeDic = ConfigAllControlMgr.Ins.GetLotteryPirzeData();
        buyInfoQueue = new Queue<PBLotteryBuyInfo>();
        buyInfoList = new List<PBLotteryBuyInfo>();
        currentPage = 1;
        maxPage = prizeDic.Count;
        reward = prizeDic[currentPage];
    }
    #endregion
    #region 事件
    public override void AddListener()
    {
        base.AddListener();
        BrinoVex.EventDispatcher.AddEventListener<AckLotteryPage>(EventID.ACTIVITY_LUCKLOTTERY_UPDATE, RefreshView);
        BrinoVex.EventDispatcher.AddEventListener<AckLotteryBuyInfo>(EventID.ACTIVITY_LUCKLOTTERYBUYINFO_UPDATE, RefreshBuyInfo);
        BrinoVex.EventDispatcher.AddEventListener<AckCheckLotteryBuy>(EventID.ACTIVITY_CHECKLUCKLOTTERYBUY_UPDATE, CheckBuy);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener<AckLotteryPage>(EventID.ACTIVITY_LUCKLOTTERY_UPDATE, RefreshView);
        BrinoVex.EventDispatcher.RemoveEventListener<AckLotteryBuyInfo>(EventID.ACTIVITY_LUCKLOTTERYBUYINFO_UPDATE, RefreshBuyInfo);
        BrinoVex.EventDispatcher.RemoveEventListener<AckCheckLotteryBuy>(EventID.ACTIVITY_CHECKLUCKLOTTERYBUY_UPDATE, CheckBuy);
    }
    #endregion
   
    public override void Show(params object[] data)
    {
        lotteryView.m_resource.visible = false;
        // The request goes out before base.Show, and the view redraws when RefreshView gets the
        // reply.
        ProxyMgr.Ins.activityProxy.ReqLotteryPage();
        base.Show(data);
        RefreshList();
    }


    private void BuyTipsRender(int index, GObject item)
    {
        var t = item as UI_BuyTextItem;
        var info = buyInfoList[index];
        string count = FGUIUtils.GetStringByLangID(730052);
        t.m_title.text = "";
        t.m_title.text += "[color=#FF9C00]" + info.Name + "[/color]" + count;
    }
    private void WinRender(int index, GObject item)
    {
        var t = item as UI_WinItem;
        // Type is 1-based, so Type 1 selects controller index 0.
        var info = cmdInfo.OpenInfos[index];
        t.m_stateCtr.selectedIndex = info.Type-1;
        t.m_nameContent.text = "";
        string content = "";
        // With no names, one language string is shown. Otherwise the names are joined by newlines
        // with none at the end, so ["A","B"] gives "A\nB".
        if (info.Name.Count <= 0)
        {
            content += FGUIUtils.FormatStringByLangID(80186);
        }
        else
        {
            for (int i = 0; i < info.Name.Count; i++)
            {
                var name = info.Name[i];
                if (i < info.Name.Count - 1)
                {
                    content += name + "\n";
                }
                else
                {
                    content += name;
                }
            }
        }
        t.m_nameContent.text += content;
    }
    private void onClickItem(EventContext context)
    {
        var render = context.data as UI_Public.UI_PublicItem;
        var item = render.data as ILGame.Item;
        // SetItem put the Item on the clicked component's data, so it is read back here to choose
        // the tip.
        ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
    }
    private void PrizeRenderOne(int index, GObject item) {
        SetItem(1,index,item);
    }
    private void PrizeRenderTwo(int index, GObject item)
    {
        SetItem(2, index, item);
    }
    private void PrizeRenderThree(int index, GObject item)
    {
        SetItem(3, index, item);
    }
    private void SetItem(int rank,int index, GObject item) {
        var t = item as UI_Public.UI_PublicItem;
        // Each prize entry is a three-int list whose values are passed to CreateItemData in order.
        var config = prizeDic[rank][index];
        t.data = FGUIUtils.CreateItemData(config[0],config[1],config[2]);
        FGUIUtils.SetPublicItem(t, t.data as ILGame.Item);
    }
    private void OpenTips(EventContext context) {
        TipsMgr.Ins.OpenPopup(20001, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    private void RightPage() {
        currentPage++;
        RefreshList();
    }
    private void LeftPage() {
        currentPage--;
        RefreshList();
    }

    private void BuyClick(EventContext context) {
        // Nothing is bought here. The server's answer comes back through CheckBuy.
        ProxyMgr.Ins.activityProxy.ReqCheckLotteryBuy();
    }
    private void clearTimer()
    {
        if (null != m_timer)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
    private void clearTextTimer()
    {
        if (null != m_TextTimer)
        {
            m_TextTimer.Stop();
            m_TextTimer = null;
        }
    }
    #region 刷新
    /// <summary>
    /// The server snapshot replaces the whole feed and the draw state. cmdInfo must be set before
    /// RefreshBtn, SetText and RefreshWinList, which all read it.
    /// </summary>
    private void RefreshView(AckLotteryPage data)
    {
        buyInfoList.Clear();
        cmdInfo = data;
        timeCount = (int)data.LastLotteryTime;
        buyInfoQueue.Clear();
        lotteryView.m_buyTipsContent.text = "";
        for (int i = 0; i < cmdInfo.BuyInfos.Count; i++)
        {
            var info = cmdInfo.BuyInfos[i];
            buyInfoList.Add(info);
        }
        lotteryView.m_buyTipsContent.scrollPane.ScrollBottom();
        lotteryView.m_buyTipsContentList.numItems = buyInfoList.Count;
        SetTimer();
        SetText();
        RefreshBtn();
        RefreshWinList();
    }

    private void RefreshWinList()
    {
        lotteryView.m_winList.numItems = cmdInfo.OpenInfos.Count;
    }

    private void RefreshBuyInfo(AckLotteryBuyInfo obj) {
        ackLotteryBuyInfo = obj;
        SetBuyList();
    }

    private void CheckBuy(AckCheckLotteryBuy obj)
    {
        if (obj.Code == 0)
        {
            // 328 is the same pay id RefreshBtn reads to show the price.
            HttpNetworkMgr.Ins.httpRecharge(328);
        }
        else {
            TipsMgr.Ins.ShowErrorTips(obj.Code);
        }
    }
    private void SetBuyList()
    {
        if (ackLotteryBuyInfo.BuyInfo == null)
        {
            Log.Zero1("购买数据为空");
            return;
        }
        // The feed's numItems is reset after the add, so the virtual list shows the new entry.
        if (buyInfoList.Count > 30)
        {
            // The cap allows 31 entries: at 31, one is removed and one added, so the count stays
            // 31.
            buyInfoList.RemoveAt(0);
        }
        buyInfoList.Add(ackLotteryBuyInfo.BuyInfo);
        lotteryView.m_buyTipsContentList.numItems = buyInfoList.Count;
        RefreshBtn();
    }
    private void TextTimeOutCallBack(FixedTimer obj)
    {
        lotteryView.m_buyTipsContentList.scrollPane.ScrollDown(0.05f, false);
    }
    /// <summary>
    /// Three states: buyable but timeCount under 600 shows a closed label and disables; buyable
    /// otherwise shows the price and enables; not buyable shows another label and disables. The
    /// price-type controller is reset to 0 first, so the variant-1 price only stays while its check
    /// holds.
    /// </summary>
    private void RefreshBtn()
    {
        lotteryView.m_buyBtn.GetController("ctrl_price_type").selectedIndex = 0;
        if (cmdInfo.IsCanBuy&&timeCount<600)
        {
            lotteryView.m_buyBtn.title = FGUIUtils.GetStringByLangID(753002);
            lotteryView.m_buyBtn.enabled = false;
            lotteryView.m_resource.visible = false;
        }
        else if (cmdInfo.IsCanBuy)
        {
            var price = ConfigPayMgr.Ins.getVO(328);
            lotteryView.m_buyBtn.title = price.rmb.ToString()  + FGUIUtils.GetStringByLangID(520490);
            lotteryView.m_buyBtn.enabled = true;
            lotteryView.m_resource.visible = true;
            if (SDKManager.Ins.IsForeignOrArea())
            {
                lotteryView.m_buyBtn.title = GameConfig.GAME_PAY_COIN + price.dollar;
            }
            if (ConfigServiceMgr.Ins.IsDouyinIOSOpen()) {
                lotteryView.m_buyBtn.GetController("ctrl_price_type").selectedIndex = 1;
                (lotteryView.m_buyBtn.GetChild("txt_price_tk").asTextField).text = (price.rmb*10)+"";
            }
        }
        else
        {
            lotteryView.m_buyBtn.title = FGUIUtils.GetStringByLangID(753001);
            lotteryView.m_buyBtn.enabled = false;
            lotteryView.m_resource.visible = false;
        }

    }
    private void SetText()
    {
        lotteryView.m_currentVersionText.SetVar("page", cmdInfo.ThisPhase.ToString()).FlushVars();
        // The controller picks index 1 when the current and previous phase numbers are equal,
        // otherwise 0.
        lotteryView.m_versionCtr.selectedIndex = cmdInfo.ThisPhase == cmdInfo.BeforePhase ? 1 : 0;
        lotteryView.m_lastVersionText.SetVar("Version", cmdInfo.BeforePhase.ToString()).FlushVars();
    }

    private void RefreshList()
    {
        lotteryView.m_prizeList1.numItems = prizeDic[1].Count;
        lotteryView.m_prizeList2.numItems = prizeDic[2].Count;
        lotteryView.m_prizeList3.numItems = prizeDic[3].Count;
    }

   

    private void SetTimer()
    {

        // Started only once and kept until Close, so repeated page replies do not stack scroll
        // timers.
        if (m_TextTimer==null) {
            m_TextTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 0.05f, TextTimeOutCallBack);
        }
        // At zero the countdown stops, the display shows zero and the page is requested again, so
        // the reply loops back here through RefreshView.
        if (timeCount == 0)
        {
            Log.Zero2("清理计时器");
            clearTimer();
            lotteryView.m_timeCtr.selectedIndex = 1;
            lotteryView.m_timeText.SetVar("time",Utils.TimeHourMinuteSec(0)).FlushVars();
            ProxyMgr.Ins.activityProxy.ReqLotteryPage();
        }
        else if(m_timer==null)
        {
            lotteryView.m_timeText.SetVar("time", Utils.TimeHourMinuteSec(timeCount)).FlushVars();
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(timeCount, 1, TimeOutCallBack);
        }
    }
    /// <summary>
    /// Example: from 601, one tick makes 600 and the button stays enabled; the next makes 599, and
    /// RefreshBtn disables it. Above 1800 the time controller uses index 0, otherwise 1.
    /// </summary>
    private void TimeOutCallBack(FixedTimer obj)
    {
        timeCount--;
        lotteryView.m_timeCtr.selectedIndex = timeCount > 1800 ? 0: 1;
        RefreshBtn();
        lotteryView.m_timeText.SetVar("time", Utils.TimeHourMinuteSec(timeCount)).FlushVars();
        // Clamped to zero so SetTimer takes its zero branch.
        if (timeCount <= 0)
        {
            timeCount = 0;
            SetTimer();
        }
    }
    #endregion

    public override void Close()
    {
        // Stopping both timers keeps their callbacks from touching the view after it closes.
        clearTimer();
        clearTextTimer();
        base.Close();
    }
}
