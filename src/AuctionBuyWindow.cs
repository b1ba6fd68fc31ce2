/*
 * Shows the purchase dialog for one auction listing: icon and name of the item or monster, unit
 * price, chosen quantity and total, currency balance, pet and item detail panels and a time label,
 * with buy, pre-order or cancel-order, and collect actions. Show takes the AuctionItemInfo, caps
 * the quantity by its Num, refreshes it from AuctionModel through UpdateGoods, then draws the
 * view. Later Auction_GoodsList events run UpdateGoods again to refresh order and collect state.
 * Every input path keeps curNum within 1..max, and refreshConsume and buy use that value. A
 * one-second repeating timer started in Show redraws the time label and is stopped in Close.
 */
using UI_Auction;
using ILGame;
using System;
using FairyGUI;
using Zero;
using BrinoVex;
using System.Collections.Generic;

public class AuctionBuyWindow : UIBaseViewMode
{
    private UI_AuctionBuyWindow window;
    private AuctionItemInfo curItemInfo;
    /// <summary>
    /// Kept across shows; Show only lowers it to fit the new max.
    /// </summary>
    private int curNum = 1;
    /// <summary>
    /// Equals the listing's Num, set in Show.
    /// </summary>
    private int max;
    private PetDetailCom m_petDetail;
    private ItemDetailCom m_itemDetail;
    private FixedTimer timer;
    public override string name
    {
        get
        {
            return "AuctionBuyWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Auction";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override int sortOrder
    {
        get
        {
            // One step above the base order, so it draws over windows that use the base order.
            return base.sortOrder + 1;
        }
    }

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_AuctionBuyWindow>();
        SetCloseBtn(window.m_bg.GetChild("closeButton"));
        // Add and subtract share one handler; the +1 or -1 stored in each button's data sets the
        // direction.
        window.m_btn_add_num.onClick.Add(OnAddSubClick);
        window.m_btn_add_num.data = 1;
        window.m_btn_sub_num.onClick.Add(OnAddSubClick);
        window.m_btn_sub_num.data = -1;
        m_petDetail = new PetDetailCom();
        m_itemDetail = new ItemDetailCom();
        m_petDetail.Init(window.m_pet_detail.m_cnt_petDetail, this);
        m_itemDetail.Init(window.m_item_detail, this);
        window.m_btn_buy.onClick.Add(OnBuyClick);
        window.m_btn_collect.onClick.Add(OnCollectClick);
        window.m_btn_pre_buy.onClick.Add(OnPreBuyClick);
        window.m_txt_num.onFocusOut.Add(onFocusOut);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.Auction_GoodsList, UpdateGoods);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.Auction_GoodsList, UpdateGoods);
    }

    /// <summary>
    /// The coin id is the first value of the first referencePricing row. The same coin icon goes to
    /// all three loaders, and the balance shows the bag count of that coin.
    /// </summary>
    public override void UpdateResource()
    {
        if (curItemInfo != null)
        {
            int coinId = curItemInfo.Config.referencePricing[0][0];
            window.m_coin_res.url = window.m_coin.url = window.m_coin_consume.url = FGUIUtils.GetCoinUrl(coinId);
            window.m_price_res.text = HotSingleton<BagModel>.Ins.GetBagItemCount(coinId).ToString();
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // A new timer starts on each Show; clear stops it on Close.
        timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, OnTimer, null);   
        if (data != null && data.Length > 0)
        {
            curItemInfo = data[0] as AuctionItemInfo;
            max = curItemInfo.Num;
            // If Num is 0, curNum becomes 0 here.
            curNum = curNum > max ? max : curNum;
            UpdateGoods();
        }
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
        clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void UpdateView()
    {
        if (curItemInfo != null)
        {
            // State controller 0 is shown while Time is positive; Type 2 selects type index 1.
            window.m_ctrl_state.selectedIndex = curItemInfo.Time > 0 ? 0 : 1;
            window.m_ctrl_type.selectedIndex = curItemInfo.Type == 2 ? 1 : 0;
            AuctionItemInfo auctionItemInfo = curItemInfo;
            if (auctionItemInfo != null)
            {
                if (auctionItemInfo.Type == 2)
                {
                    CommonConfigItemData item = new CommonConfigItemData();
                    // Monster listings pass 0 as the item id and the monster id in the second
                    // slot; item listings do the reverse.
                    item.Creation(0, auctionItemInfo.EnemyBaseVO.id, auctionItemInfo.Num, 0, 0, true, false);
                    setItemData(window.m_item_common, item, null);
                    window.m_txt_name.text = FGUIUtils.GetStringByLangID(auctionItemInfo.EnemyBaseVO.name);

                }
                else
                {
                    CommonConfigItemData item = new CommonConfigItemData();
                    item.Creation(auctionItemInfo.ItemVO.id, 0, auctionItemInfo.Num, 0, 0, true, false);
                    setItemData(window.m_item_common, item, null);
                    window.m_txt_name.text = FGUIUtils.GetStringByLangID(auctionItemInfo.ItemVO.name);
                }
                window.m_price.text = auctionItemInfo.Price.ToString();
                UpdateResource();
            }
            if (auctionItemInfo.PetData != null)
            {
                m_petDetail?.Update(auctionItemInfo.PetData);
            }
            if (auctionItemInfo.ItemData != null)
            {
                m_itemDetail?.Update(auctionItemInfo.ItemData);
            }
            
        }
        refreshConsume();
    }

    /// <summary>
    /// The lower bound is applied before the upper one, so a max below 1 wins. For example, with
    /// max 0, subtracting from 1 gives 0, which is raised to 1 and then capped to 0.
    /// </summary>
    private void OnAddSubClick(EventContext context)
    {
        int add = (int)((context.sender as GButton).data);
        curNum += add;
        curNum = curNum < 1 ? 1 : curNum;
        curNum = curNum > max ? max : curNum;
        refreshConsume();
    }

    private void refreshConsume()
    {
        if (curItemInfo != null)
        {
            window.m_txt_num.text = curNum.ToString();
            // Total cost is quantity times unit price, e.g. 3 × 150 = 450.
            window.m_price_consume.text = (curNum * curItemInfo.Price).ToString();
        }
    }

    private void OnBuyClick(EventContext context)
    {
        if (curItemInfo != null)
        {
            // When IsReview is true, a confirm step comes first. ReviewNeetTime / 60 uses integer
            // division, so 150 shows as 2.
            if (curItemInfo.IsReview(curItemInfo.Price))
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180011, () =>
                {
                    buy();
                }, null, (curItemInfo.ReviewNeetTime / 60).ToString() + FGUIUtils.FormatStringByLangID(73115));
            }
            else
            {
                buy();
            }
        }
    }

    /// <summary>
    /// Without a config for the currency, the purchase stops silently. The confirm dialog shows the
    /// coin icon and the total for curNum, and the request sends curNum.
    /// </summary>
    private void buy()
    {
        ConfigItemVO config = HotSingleton<ConfigItemMgr>.Ins.getVO(curItemInfo.CoinType);
        if (config == null)
            return;
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180001, () =>
        {
            HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseBuy(curItemInfo.Id, curNum, curItemInfo.ServerId);
        }, null, config.icon, curItemInfo.Price * curNum);
    }

    private void onFocusOut(EventContext context)
    {
        // If parsing fails, TryParse sets curNum to 0, which the next line raises to 1.
        int.TryParse(window.m_txt_num.text, out curNum);
        curNum = curNum < 1 ? 1 : curNum;
        curNum = curNum > max ? max : curNum;
        refreshConsume();
    }

    private void OnCollectClick(EventContext context)
    {
        if (curItemInfo != null)
        {
            HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCollect(curItemInfo.Id, curItemInfo.ServerId);
        }
    }

    private void OnPreBuyClick(EventContext context)
    {
        if (curItemInfo != null)
        {
            // UpdateGoods sets index 0 when the listing is not ordered, which leads to pre-order;
            // any other index offers cancelling the order.
            if (window.m_ctrl_preBuyStatus.selectedIndex == 0)
            {
                if (curItemInfo.IsReview(curItemInfo.Price))
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180011, () =>
                    {
                        preBuy();
                    }, null, (curItemInfo.ReviewNeetTime / 60).ToString() + FGUIUtils.FormatStringByLangID(73115));
                }
                else
                {
                    preBuy();
                }
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180005, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCancelOrder(curItemInfo.Id, curItemInfo.ServerId);
                });
            }
        }
    }

    private void preBuy()
    {
        ConfigItemVO config = HotSingleton<ConfigItemMgr>.Ins.getVO(curItemInfo.CoinType);
        if (config == null)
            return;
        // The pre-order dialog shows the single unit price, and the request sends no quantity.
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180000, () =>
        {
            HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHousePreOrder(curItemInfo.Id, curItemInfo.ServerId);
        }, null, config.icon, curItemInfo.Price);
    }

    public void OnTimer(FixedTimer fixedTimer)
    {
        if (curItemInfo != null)
        {
            window.m_txt_time.SetVar("time", Utils.TimeHourMinuteSec(curItemInfo.Time)).FlushVars();
        }
    }

    private void clear()
    {
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
    }

    private void UpdateGoods()
    {
        if(curItemInfo != null)
        {
            // Replaces the shown listing with the model's current entry for the same Id. If the
            // entry is gone, the count shows 0 and curItemInfo stays null, so the buy, collect and
            // timer handlers then do nothing.
            curItemInfo = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfo(curItemInfo.Id);
            if(curItemInfo == null)
            {
                window.m_count.SetVar("num", 0.ToString()).FlushVars();
                return;
            }
            window.m_ctrl_preBuyStatus.selectedIndex = curItemInfo.IsOrder() ? 1 : 0;
            window.m_ctrl_collect.selectedIndex = curItemInfo.IsCollected ? 1 : 0;
            window.m_count.SetVar("num", curItemInfo.OderCount.ToString()).FlushVars();
        }
    }
}
