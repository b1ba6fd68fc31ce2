/*
 * Drives a shop window whose pages are picked by m_pageCtrl; page 0, the VIP limited shop, is the
 * page that fills the item list. Show requests shop list 14, loads the limited-shop preview list,
 * starts the timers, sets the page from an optional int argument and loads that page's items from
 * StoreModel. Picking a row stores the item, resets the buy count to 1 and fills the detail panel.
 * The counter buttons, long press and typed text keep the count between 1 and 9999, and the buy
 * button sends the purchase. A repeating timer decrements StoreModel.RefreshTime, ShopItemUpdate
 * events refresh page 0, role info updates redraw the detail, and Close stops both timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UnityEngine;
using ILGame;
using ProtoVO;
using Zero;
using BrinoVex;

public class VipLimitShopWindow : UIBaseViewMode
{
    private UI_VipLimitShopWindow window;
    private Vector2 m_pos;
    public override string name => "VipLimitShopWindow";
    public override string Package => "UI_Shop";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> _dependPackageList = new List<string>();
            _dependPackageList.Add("UI_Public");
            return _dependPackageList;
        }
    }

    /// <summary>
    /// Sorts one step above the base class value.
    /// </summary>
    public override int sortOrder => base.sortOrder + 1;

    /// <summary>
    /// 购买列表
    /// </summary>
    private List<ShopItem> m_shopItemList;
    /// <summary>
    /// The row chosen in onClickDiamondShopItem. It stays null until a row is clicked, and while it
    /// is null the buy button sends nothing.
    /// </summary>
    private ShopItem m_selectShopItem;

    /// <summary>
    /// Copied from the selected item on click. m_buyCount stays within 1..9999 and is multiplied by
    /// m_itemCost for the shown price.
    /// </summary>
    private int m_itemId;
    private int m_buyCount;
    private int m_itemCost;
    private int m_costType;

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_VipLimitShopWindow>();
        m_shopItemList = new List<ShopItem>();

        (window.m_bg as UI_Public.UI_ActivityBgView).GetChild("closeButton").onClick.Add(onClickCloseBtn);

        InitResource((window.m_bg as UI_Public.UI_ActivityBgView).m_cnt_resource);
        initView();
    }

    void initView()
    {
        window.m_tipsBtn.onClick.Add(onClickTipsBtn);
        window.m_pageCtrl.onChanged.Add(onMainPageChange);
        window.m_counter.m_addBtn.onClick.Add(onClickAddItem);
        // Long press on either counter button repeats the same handler as a click, so the 1 and
        // 9999 bounds hold for both.
        FGUIUtils.LongPressAdd(window.m_counter.m_addBtn, false, 0.5f, 0.02f, onClickAddItem);
        window.m_counter.m_delBtn.onClick.Add(onClickDelItem);
        FGUIUtils.LongPressAdd(window.m_counter.m_delBtn, false, 0.5f, 0.02f, onClickDelItem);
        window.m_counter.m_count.onChanged.Add(onChangedItem);
        window.m_shopItemList.itemRenderer = shopItemRenderer;
        // Row clicks go through the list's onClickItem, whose context data is the clicked cell.
        window.m_shopItemList.onClickItem.Add(onClickDiamondShopItem);
        // In a virtual list only visible cells exist as children, which is why
        // onLimitShopPageChange scrolls to the top before reading child 0.
        window.m_shopItemList.SetVirtual();
        window.m_buyBtn.onClick.Add(onClickBuyBtn);
        window.m_rechargeBtn.onClick.Add(onClickRechargeBtn);
        window.m_costIcon.onClick.Add(onClickCoin);
        window.m_hasCostIcon.onClick.Add(onClickCoin);
        configLimitShops = new List<ShopItem>();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        // Role info updates redraw the detail so the shown amount of owned currency stays current.
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO
             , refreshItemDetail);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO
             , refreshItemDetail);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        HotSingleton<ILGame.ProxyMgr>.Ins.storeProxy.ReqShopItemList(14);
        configLimitShops.Clear();  
        configLimitShops = BrinoVex.HotSingleton<StoreModel>.Ins.GetLimitShopPreviewList();
        
        int idx = 0;
        // An optional first argument picks the start page and must be a boxed int. With no
        // argument, page 0 opens.
        if (data != null && data.Length > 0)
        {
            idx = (int)data[0];
        }
        // The timers are set up before the page's items are loaded.
        initLimitShop();
        window.m_pageCtrl.selectedIndex = idx;
        
        onMainPageChange();
    }

    void UpdateView(bool refresh)
    {
        // Ignored while the window is closed, and only page 0 reacts to item updates.
        if (!isOpen)
            return;
        if (window.m_pageCtrl.selectedIndex == 0)
        {
            updateTimer();
            m_shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.VipLimitShop, 0);
            // With refresh true, the selection is cleared and the first row reselected. With
            // false, only the row count is reset, so the current selection and detail stay.
            if (refresh)
            {
                onLimitShopPageChange();
            }
            else
            {
                window.m_shopItemList.numItems = m_shopItemList.Count;
            }
        }
    }

    /// <summary>
    /// Writes the buy count back into the counter and shows the cost currency icons. It also shows
    /// the total price as unit cost times count (cost 50 and count 3 shows 150) and the amount of
    /// the cost item held in the bag.
    /// </summary>
    void refreshItemDetail()
    {
        (window.m_counter.m_count as GTextInput).text = m_buyCount.ToString();
        long cost = 0;

        cost = BrinoVex.HotSingleton<BagModel>.Ins.GetBagItemCount(m_costType);

        window.m_costIcon.url = FGUIUtils.GetCoinUrl(m_costType);
        window.m_hasCostIcon.url = FGUIUtils.GetCoinUrl(m_costType);
        window.m_price.text = $"{m_itemCost * m_buyCount}";
        window.m_count.text = $"{cost}";
    }

    void onMainPageChange()
    {
        // Only page 0 pushes items into the list view. The other pages reload m_shopItemList from
        // their own shop type, and page 1 passes the diamond sub-page index plus one as the second
        // argument.
        if (window.m_pageCtrl.selectedIndex == 0)
        {
            m_shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.VipLimitShop, 0);
            onLimitShopPageChange();
        }
        else if (window.m_pageCtrl.selectedIndex == 1)
        {
            m_shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.DiamondShop, (window.m_diamondPage.selectedIndex + 1));
        }
        else if (window.m_pageCtrl.selectedIndex == 2)
        {
            m_shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.BindDiamondShop, 0);
        }
        else if (window.m_pageCtrl.selectedIndex == 3)
        {
            m_shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.ReputationShop, 0);
        }
        else
        {
            m_shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.IntegralShop, 0);
        }
    }

    void onLimitShopPageChange()
    {
        // The selection is cleared and the first row is clicked in code, so the detail panel
        // always starts on item 0 when the list has any items.
        window.m_shopItemList.ClearSelection();
        window.m_shopItemList.numItems = m_shopItemList.Count;
        if (m_shopItemList.Count > 0)
        {
            // Scrolling to the top first makes the virtual list's child 0 the cell of item 0.
            window.m_shopItemList.ScrollToView(0);
            window.m_shopItemList.GetChildAt(0).onClick.Call();
        }
    }

    private void shopItemRenderer(int index, GObject cell)
    {
        var item = cell as UI_Shop.UI_VipLimitShopItem;
        // Skips indexes past the current list length.
        if(m_shopItemList.Count > index)
        {
            var shopItem = m_shopItemList[index];
            item.data = shopItem;
            CommonConfigItemData itemData = new CommonConfigItemData()
                .Creation(shopItem.ItemId, 0, shopItem.Count, 0, shopItem.IsBind);
            setItemData(item.m_item, itemData);

            item.m_name.text = FGUIUtils.GetItemName(shopItem.ItemId);
            item.m_moneyIcon.url = FGUIUtils.GetCoinUrl(shopItem.CostType);
            item.m_price.text = shopItem.Cost.ToString();
            item.m_countprice.text = shopItem.OriginalCost.ToString();
            item.m_itemStatus.selectedIndex = shopItem.DiscountSign;
            if (shopItem.DiscountSign == 1)
            {
                // The discount is shown as the part taken off, so Discount 80 gives "-20%".
                // Remaining and total buy counts are set only on discounted rows.
                item.m_discountText.text = $"-{100 - shopItem.Discount}%";
                item.m_buyCountText.SetVar("count", shopItem.RemainBuyCount.ToString())
                    .SetVar("allcount", shopItem.TotalBuyCount.ToString()).FlushVars();
            }
            // A row is grayed when GetVipState returns 0 for the item's LimitVIPLevel.
            item.grayed = HotSingleton<ActivityModel>.Ins.GetVipState(shopItem.LimitVIPLevel) == 0;

        }
    }

    private void onClickDiamondShopItem(EventContext context)
    {
        // The cell's data holds the ShopItem set by shopItemRenderer.
        m_selectShopItem = (context.data as UI_Shop.UI_VipLimitShopItem).data as ShopItem;
        m_itemId = m_selectShopItem.ItemId;
        m_itemCost = m_selectShopItem.Cost;
        m_costType = m_selectShopItem.CostType;
        window.m_shopItemName.text = FGUIUtils.GetItemName(m_itemId);
        window.m_shopItemDes.text = FGUIUtils.GetItemDes(m_itemId);
        window.m_vipLevelBuy.m_title.text = FGUIUtils.FormatStringByLangID(710001, m_selectShopItem.LimitVIPLevel);
        // Each new selection restarts the count at 1 before the detail is redrawn.
        m_buyCount = 1;
        refreshItemDetail();
    }

    private void onClickAddItem(EventContext context)
    {
        // Upper bound of 9999; the minus button stops at 1 the same way.
        if (m_buyCount == 9999)
            return;

        m_buyCount++;
        refreshItemDetail();
    }

    private void onClickDelItem(EventContext context)
    {
        if (m_buyCount == 1)
            return;

        m_buyCount--;
        refreshItemDetail();
    }

    private void onChangedItem()
    {
        // Empty text counts as 1, then the value is clamped to 1..9999, so 12000 becomes 9999 and
        // 0 becomes 1.
        m_buyCount = int.Parse((window.m_counter.m_count as GTextInput).text == "" ? "1" : (window.m_counter.m_count as GTextInput).text);
        m_buyCount = m_buyCount > 9999 ? 9999 : m_buyCount;
        m_buyCount = m_buyCount < 1 ? 1 : m_buyCount;
        refreshItemDetail();
    }

    private void onClickRechargeBtn()
    {
        // This window closes before the recharge window opens.
        OnClickClose();
        Singleton<WindowManager>.Instance.Open<RechargeWindow>();
    }

    /// <summary>
    /// 购买道具
    /// </summary>
    private void onClickBuyBtn()
    {
        HotSingleton<BagModel>.Ins.GetBagItemCount(m_costType);

        // Nothing is sent until a row has been selected. The request carries the item's shop type,
        // config id and current count.
        if (m_selectShopItem == null)
            return;
        HotSingleton<ProxyMgr>.Ins.storeProxy.ReqBuyShopItem(m_selectShopItem.ShopItemType, m_selectShopItem.ConfigId, m_buyCount);
    }

    private void onClickCoin()
    {
        // Both currency icons open the tip for the selected item's cost type.
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(m_costType);
    }

    private void onClickTipsBtn()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(60, PopupViewType.HelpTips, TipsType.NormalItem);
    }


    #region 限时商店
    private List<ShopItem> configLimitShops;
    /// <summary>
    /// m_timer drives the preview carousel and m_timer1 the refresh countdown. Both are set to null
    /// when stopped so they can be created again.
    /// </summary>
    Zero.FixedTimer m_timer = null;
    Zero.FixedTimer m_timer1 = null;
    int m_maxShowCount = 5; //货架商品最大显示数量
    /// <summary>
    /// Carousel position, advanced by AniTimeDownCallBack.
    /// </summary>
    private int m_loopCount;

    private void initLimitShop()
    {
        m_loopCount = 0;

        // The carousel timer starts only when there are more preview items than m_maxShowCount, so
        // with the default of 5 it needs 6 or more. It is never started twice while one is
        // running.
        if (configLimitShops.Count > m_maxShowCount && m_timer == null)
        {
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(-1, 2, AniTimeDownCallBack);
        }
        refreshBtnState();
        updateTimer();
    }

    void refreshBtnState()
    {
        int leftCount = BrinoVex.HotSingleton<ILGame.StoreModel>.Ins.LimitRefreshCount;
    }

    private ActivityInfo m_activityInfo;


    /// <summary>
    /// Fills a preview cell from configLimitShops with a count of 1, and ignores indexes past the
    /// list.
    /// </summary>
    void itemListRenderer(int index, GObject obj)
    {
        if (index < configLimitShops.Count)
        {
            ShopItem shopItem = configLimitShops[index];
            CommonConfigItemData itemData = new CommonConfigItemData().Creation(shopItem.ItemId, 0, 1, 0, shopItem.IsBind, true);
            setItemData(obj, itemData);
        }
    }

    void updateTimer()
    {
        // Caches the SelectGift activity and restarts the countdown from StoreModel.RefreshTime.
        // The first call creates m_timer1; later calls restart the existing timer with the new
        // value.
        m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.SelectGift);
        int timeLeft = BrinoVex.HotSingleton<StoreModel>.Ins.RefreshTime;
        if (m_timer1 == null)
        {
            m_timer1 = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeLeft, 1, TimeDownCallBack);
        }
        else
        {
            m_timer1.Start(timeLeft);
        }
    }

    void TimeDownCallBack(Zero.FixedTimer timer)
    {
        // Each tick decrements the shared StoreModel.RefreshTime itself. At zero or below, the
        // timer is stopped and dropped so the next updateTimer builds a new one.
        HotSingleton<ILGame.StoreModel>.Ins.RefreshTime--;
        if (HotSingleton<ILGame.StoreModel>.Ins.RefreshTime <= 0 && m_timer1 != null)
        {
            m_timer1.Stop();
            m_timer1 = null;
        }
    }

    void AniTimeDownCallBack(Zero.FixedTimer timer)
    {
        // Acts on every second trigger. With 7 preview items and a maximum of 5, m_loopCount goes
        // 1, then 2, then resets to 0 when it would reach 3, since 7 - 3 equals 5 - 1.
        if ((timer.triggeredTimes % 2) == 0)
        {
            m_loopCount++;
            if (configLimitShops.Count - m_loopCount == m_maxShowCount - 1)
            {
                m_loopCount = 0;
            }
            int targetIndex = m_loopCount % configLimitShops.Count;
        }
    }

    void clearTimer()
    {
        // Called from Close so no timer keeps ticking for a closed window. Setting the fields to
        // null lets the next Show start fresh timers.
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }

        if (m_timer1 != null)
        {
            m_timer1.Stop();
            m_timer1 = null;
        }

    }

    void onClickRefreshLimitShops()
    {
        Singleton<WindowManager>.Instance.Open<RefreshConfirmWindow>();
    }

    private void onClickCloseBtn()
    {
        OnClickClose();
    }
    #endregion

    public override void Close()
    {
        base.Close();
        clearTimer();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

}
