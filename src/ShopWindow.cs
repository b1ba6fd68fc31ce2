/*
 * Runs a tabbed shop window with several shop pages. On Show it requests a set of shop lists and
 * picks a page from the optional first argument; it may also take a config id from the second
 * argument, which it locates and selects once on the first page. Each page change reloads
 * m_shopItemList from StoreModel, redraws the virtual list and clicks an entry automatically. A
 * click copies the item's id, cost and cost type into fields. RefreshHonorShop then sets the
 * purchase limit and starting count, and refreshItemDetail redraws the counter, price, owned
 * currency and any activity countdown. The buy button sends a buy request for the selected item,
 * or passes page 4 to the pet skin sub-view; three sub-views share the window and receive the
 * listener, show and destroy calls.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Spine.Unity;
using Spine;
using BrinoVex;
using UnityEngine;
using Zero;
using ILGame;

public class ShopWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated view fetched in Init; every handler reads it, so Init must run before any event or
    /// Show reaches this class.
    /// </summary>
    private UI_Shop.UI_ShopWindow window;
    /// <summary>
    /// Created in initView with this window; they are null before that, which is why each forwarded
    /// call uses the null-conditional operator.
    /// </summary>
    private RoleSkinShopView _roleSkinShopView;
    private PetSkinShopView _petSkinShopView;
    private RoleAuraShopView _roleAuraShopView;
    public override string name
    {
        get { return "ShopWindow"; }
    }
    public override string Package
    {
        get { return "UI_Shop"; }
    }
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    /// <summary>
    /// Builds a new one-element list on every read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override int sortOrder => base.sortOrder + 1;

    private Vector2 m_pos;
    /// <summary>
    /// Items of the current page, replaced by onMainPageChange; shopItemRenderer indexes into it,
    /// so numItems must be reset whenever it is swapped.
    /// </summary>
    private List<ShopItem> m_shopItemList;
    /// <summary>
    /// Item shown in the details pane; set to null when a list page is empty, and the buy button is
    /// disabled in that case because onClickBuyBtn dereferences it.
    /// </summary>
    private ShopItem m_selectShopItem;
    /// <summary>
    /// First activity found for the selected item; both refreshItemDetail and the timer callback
    /// read it.
    /// </summary>
    private ILGame.ActivityInfo m_selectActivityInfo;
    /// <summary>
    /// At most one countdown timer is kept; clearTimer stops it before a new one is started and
    /// when the window is destroyed.
    /// </summary>
    private Zero.FixedTimer m_activityTimer;

    /// <summary>
    /// Data carried by leaf nodes of the market tree; onMenuRenderer_Market reads subMenu as a
    /// language id.
    /// </summary>
    class MenuParam_Market
    {
        public int mainMenu;
        public int subMenu;
        public MenuParam_Market(int main, int sub)
        {
            mainMenu = main;
            subMenu = sub;
        }
    }

    /// <summary>
    /// Copied from the selected item on click; the displayed price is m_itemCost * m_buyCount.
    /// </summary>
    private int m_itemId;
    private int m_buyCount;
    private int m_itemCost;
    private int m_costType;

    /// <summary>
    /// Config id taken from Show's second argument; only page 0 consumes it, and it is reset to 0
    /// after one use.
    /// </summary>
    private int locationShopId = 0;
    /// <summary>
    /// Maps the current page to the currency ids shown in the resource bar; pages 3, 4, 7 and any
    /// other index fall back to normalCurrencys.
    /// </summary>
    public override List<int> CurrencyIds
    {
        get
        {
            switch (window.m_pageCtrl.selectedIndex)
            {
                case 0:
                    return diamond;
                case 1:
                    return bindDiamond;
                case 2:
                    return shell;
                case 5:
                    return RongYu;
                case 6:
                    return reputation;
            }

            return normalCurrencys;
        }
    }

    /// <summary>
    /// Read/write access to m_costType, which drives the cost icons, the owned-currency count and
    /// the coin tips.
    /// </summary>
    public int ConstType
    {
        get { return m_costType; }
        set { m_costType = value; }
    }

    /// <summary>
    /// The background must be a UI_ActivityBgView: the close button and the resource bar are both
    /// looked up through it before the page handlers are wired in initView.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_Shop.UI_ShopWindow>();
        m_shopItemList = new List<ShopItem>();

        (window.m_bg as GComponent).GetChild("closeButton").onClick.Add(onClickCloseBtn);
        InitResource((window.m_bg as UI_Public.UI_ActivityBgView).m_cnt_resource);

        initView();
    }


    /// <summary>
    /// One-element currency lists returned by CurrencyIds for specific pages.
    /// </summary>
    private List<int> RongYu = new List<int>() { ConfigDefinitionVO.RongYu };
    private List<int> reputation = new List<int>() { ConfigDefinitionVO.reputation };
    private List<int> bindDiamond = new List<int>() { ConfigDefinitionVO.diamond_bind };
    private List<int> diamond = new List<int>() { ConfigDefinitionVO.diamond };
    private List<int> shell = new List<int>() { ConfigDefinitionVO.shell };

    private void initView()
    {
        window.m_pageCtrl.onChanged.Add(onMainPageChange);

        window.m_counter.m_addBtn.onClick.Add(onClickAddItem);
        FGUIUtils.LongPressAdd(window.m_counter.m_addBtn, false, 0.5f, 0.02f, onClickAddItem);
        window.m_counter.m_delBtn.onClick.Add(onClickDelItem);
        FGUIUtils.LongPressAdd(window.m_counter.m_delBtn, false, 0.5f, 0.02f, onClickDelItem);
        window.m_counter.m_count.onChanged.Add(onChangedItem);

        window.m_shopItemList2.itemRenderer = shopItemRenderer;
        window.m_shopItemList2.onClickItem.Add(onClickDiamondShopItem);
        // In a virtual list only visible cells exist as children, and the renderer receives item
        // indices; onMainPageChange therefore converts an item index to a child index before
        // clicking.
        window.m_shopItemList2.SetVirtual();
        window.m_buyBtn.onClick.Add(onClickBuyBtn);

        window.m_costIcon.onClick.Add(onClickCoin);
        window.m_hasCostIcon.onClick.Add(onClickCoin);


        _roleSkinShopView = new RoleSkinShopView(this, window);
        _petSkinShopView = new PetSkinShopView(this, window);
        _roleAuraShopView = new RoleAuraShopView(this, window);

        window.m_shopItemDes.onClickLink.Add(FGUIUtils.ClickLink);

        createMenus_Market();
        
        window.m_tipsBtn.visible = false;
        // Hides the fifth page button, index 4, which onMainPageChange routes to the pet skin
        // view.
        window.m_pageBtnList.GetChildAt(4).visible = false;
    }

    /// <summary>
    /// Subscribes ShopItemUpdate to UpdateView and role-info updates to refreshItemDetail;
    /// RemoveListener must detach exactly the same pairs.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        _roleSkinShopView?.AddListener();
        _petSkinShopView?.AddListener();
        _roleAuraShopView?.AddListener();
        
        EventDispatcher.AddEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshItemDetail);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        _roleSkinShopView?.RemoveListener();
        _petSkinShopView?.RemoveListener();
        _roleAuraShopView?.RemoveListener();
        EventDispatcher.RemoveEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshItemDetail);
    }

    /// <summary>
    /// Requests eight shop lists by id each time the window opens. data[0] must be a boxed int page
    /// index, and data[1] an optional config id to locate, e.g. Show(0, id) opens page 0 and later
    /// clicks the item with that ConfigId.
    /// </summary>
    public override void Show(params object [] data)
    {
        base.Show(data);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(16);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(17);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(1);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(2);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(3);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(15);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(20);
        ProxyMgr.Ins.storeProxy.ReqShopItemList(23);

        int index = 0;
        if (data != null && data.Length > 0)
        {
            index = (int)data[0];
            if (index < window.m_pageBtnList.numChildren)
            {
                window.m_pageBtnList.GetChildAt(index).onClick.Call();
            }
            if (data.Length > 1)
            {
                locationShopId = (int)data[1];
            }
        }
        // The controller is set even when the index has no matching button; onMainPageChange is
        // then called directly, so the list reloads even if the index did not change and no change
        // event fires.
        window.m_pageCtrl.selectedIndex = index;
        window.m_diamondPage.selectedIndex = 0;
        onMainPageChange();
        _roleSkinShopView?.Show();
        _roleAuraShopView?.Show();
    }

    /// <summary>
    /// Ignores its argument and does not reload from StoreModel: it only resets numItems so that
    /// visible cells re-render from the current m_shopItemList.
    /// </summary>
    private void UpdateView(bool refresh)
    {
        if (!isOpen)
        {
            return;
        }

        window.m_shopItemList2.numItems = m_shopItemList.Count;
    }

    /// <summary>
    /// Only list pages 0–3, 5 and 6 are redrawn; on pages 4 and 7 only the limit-time controller is
    /// reset. Price example: cost 20 and count 3 show "60", next to the owned amount of m_costType.
    /// </summary>
    private void refreshItemDetail()
    {
        window.m_limitTimeCtrl.selectedIndex = 0;


        switch (window.m_pageCtrl.selectedIndex)
        {

            case 0:
            case 1:
            case 2:
            case 3:
            case 5:
            case 6:
                window.m_counter.m_count.text = m_buyCount.ToString();
                long costCount = 0;
                costCount = BagModel.Ins.GetBagItemCount(m_costType);
                window.m_costIcon.ShowItemIcon(FGUIUtils.GetItemIconId(m_costType), IconType.PropItem);
                window.m_hasCostIcon.ShowItemIcon(FGUIUtils.GetItemIconId(m_costType), IconType.PropItem);
                window.m_price.text = string.Format("{0}", m_itemCost * m_buyCount);
                window.m_count.text = string.Format("{0}", costCount);


                
                //==========活动==========
                if (m_selectActivityInfo != null && m_selectActivityInfo.NowRemainTime > 0)
                {
                    window.m_limitTimeCtrl.selectedIndex = 1;
                    clearTimer();
                    // Repeating timer. Ext4 is parsed as a long, the difference EndTime − Ext4 is
                    // cast to int, and then divided by 1000. For example, EndTime 600000 and Ext4
                    // "540000" give 60, so the display shows NowRemainTime − 60 and the countdown
                    // hides once that reaches 0 or less. An unparsable Ext4 leaves 0, so the whole
                    // of EndTime/1000 is subtracted.
                    m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, (Action<FixedTimer>)(timer =>
                    {
                        if (m_selectActivityInfo != null)
                        {
                            int time = 0;
                            if (!string.IsNullOrEmpty( m_selectActivityInfo.Ext4))
                            {
                                long remainTime = 0;
                                long.TryParse( m_selectActivityInfo.Ext4, out remainTime);
                                time = (int)(m_selectActivityInfo.EndTime - remainTime)/1000;
                            }
                            
                            if (m_selectActivityInfo != null && m_selectActivityInfo.NowRemainTime- time > 0)
                            {
                                window.m_txtLeftTime.SetVar("time", Utils.TimeFormat(m_selectActivityInfo.NowRemainTime - time)).FlushVars();
                            }
                            else
                            {
                                window.m_limitTimeCtrl.selectedIndex = 0;
                            }
                        }
                    }));
                }
                break;
        }
    }

    /// <summary>
    /// Resets the buy button, the timer and the activity before loading the list; index becomes
    /// true only for pages backed by m_shopItemList. Pages 4 and 7 keep the previous list
    /// untouched.
    /// </summary>
    void onMainPageChange()
    {
        bool index = false;
        window.m_buyBtn.enabled = true;
        clearTimer();
        m_selectActivityInfo = null;
        window.m_limitTimeCtrl.selectedIndex = 0;

        switch (window.m_pageCtrl.selectedIndex)
        {
            case 0:
                m_shopItemList = StoreModel.Ins.GetShopItems(ShopType.DiamondShop, 0);
                index = true;
                break;

            case 1:
                m_shopItemList = StoreModel.Ins.GetShopItems(ShopType.BindDiamondShop, 0);
                index = true;
                break;
            case 2:
                m_shopItemList = StoreModel.Ins.GetShopItems(ShopType.SeashellShop, 0);
                index = true;
                break;
            case 3:
                m_shopItemList = StoreModel.Ins.GetShopItems(ShopType.Market_24, 0);
                index = true;
                break;
            
                
            case 5:
                m_shopItemList = StoreModel.Ins.GetShopItems(ShopType.HonorShop, 0);
                index = true;
                break;
            case 6:
                m_shopItemList = StoreModel.Ins.GetShopItems(ShopType.ReputationShop, 0);
                index = true;
                break;

            case 4:
                _petSkinShopView?.RefreshList();
                break;
            case 7:
                break;
        }

        UpdateResource();

        // Auto-selecting the first or the located item fills the details pane. An empty list is
        // emptied on screen, the selection is dropped and the buy button disabled; only the
        // details pane keeps its previous text.
        if(index && m_shopItemList.Count > 0)
        {
            // Selection is cleared before resizing so that the auto-click below leaves a single
            // selected cell.
            window.m_shopItemList2.ClearSelection();
            window.m_shopItemList2.numItems = m_shopItemList.Count;
            if (window.m_pageCtrl.selectedIndex == 0 && locationShopId != 0)
            {
                // If locationShopId is not in the list, loc stays 0 and the first item is chosen.
                int loc = 0;
                for (int i = 0; i < m_shopItemList.Count; i++)
                {
                    if (m_shopItemList[i].ConfigId == locationShopId)
                    {
                        loc = i;
                        break;
                    }
                }
                window.m_shopItemList2.ScrollToView(loc);
                // ScrollToView first makes the target cell exist. Calling its onClick goes through
                // the list's own item-click handling, so onClickDiamondShopItem runs as for a real
                // tap.
                window.m_shopItemList2.GetChildAt(window.m_shopItemList2.ItemIndexToChildIndex(loc)).onClick.Call();
                locationShopId = 0;
            }else
            {
                window.m_shopItemList2.ScrollToView(0);
                window.m_shopItemList2.GetChildAt(0).onClick.Call();
            }
        }
        else if (index)
        {
            window.m_shopItemList2.numItems = 0;
            m_selectShopItem = null;
            window.m_buyBtn.enabled = false;
        }

        // Runs after the list handling, so the counter's visibility always matches the page just
        // selected.
        WhetherEnableQuantityEntry();
    }
    
    

    #region diamond


    /// <summary>
    /// Fills one virtual cell from m_shopItemList[index]; the ShopItem is stored in cell.data for
    /// the click handler. With DiscountSign 1 the tag shows "-{100 − Discount}%", e.g. Discount 80
    /// gives "-20%".
    /// </summary>
    void shopItemRenderer(int index, GObject cell)
    {
        var shopItem = cell as UI_Shop.UI_MarketsShopItem;
        if (m_shopItemList.Count > index)
        {
            var itemInfo = m_shopItemList[index];
            shopItem.data = itemInfo;

            var itemData = new CommonConfigItemData().Creation(itemInfo.ItemId, 0, itemInfo.Count, 0, itemInfo.IsBind);
            setItemData(shopItem.m_item, itemData, null);
            shopItem.m_name.text = FGUIUtils.GetItemName(itemInfo.ItemId);
            shopItem.m_moneyIcon.ShowItemIcon(FGUIUtils.GetItemIconId(itemInfo.CostType), IconType.PropItem);

            shopItem.m_count.text = itemInfo.Cost.ToString();
            

            //=========折扣
            shopItem.m_itemStatus.selectedIndex = itemInfo.DiscountSign;
            if (itemInfo.DiscountSign == 1)
            {
                shopItem.m_discountText.text = string.Format("-{0}%", 100 - itemInfo.Discount);
                shopItem.m_buyCountText.SetVar("count", itemInfo.RemainBuyCount.ToString()).SetVar("allcount",itemInfo.TotalBuyCount.ToString()).FlushVars();
            }
            
            
            
            //======活动==========
            shopItem.m_limitTimeCtrl.selectedIndex = 0;
            // Uses the first activity id that resolves, and applies the same Ext4 margin as the
            // detail countdown before showing the limited-time tag.
            if (itemInfo.ActivityId != null && itemInfo.ActivityId.Count > 0)
            {
                ILGame.ActivityInfo activityInfo = null;
                for (int i = 0; i < itemInfo.ActivityId.Count; i++)
                {
                    activityInfo = ActivityModel.Ins.GetActivityById(itemInfo.ActivityId[i]);
                    if (activityInfo != null)
                    {
                        break;
                    }
                }
                //保护时间，相差1分钟内不显示活动倒计时, 倒计时结束会有点击购买的问题
                int time = 0;
                if (activityInfo != null && !string.IsNullOrEmpty(activityInfo.Ext4))
                {
                    long remainTime = 0;
                    long.TryParse(activityInfo.Ext4, out remainTime);
                    time = (int)(activityInfo.EndTime - remainTime) / 1000;
                }
                
                if (activityInfo != null && activityInfo.NowRemainTime - time > 0)
                {
                    shopItem.m_limitTimeCtrl.selectedIndex = 1;
                }
                else
                {
                    Zero.Log.ZeroError("商品id={0},对应的活动id不存在或到期activity={1}", itemInfo.ConfigId, itemInfo.ConfigId);
                }
            }
            
            //====这个是兑换记录
            if (itemInfo.TotalBuyCount > 0)
            {
                shopItem.m_purchaseLimit.selectedIndex = itemInfo.LimitTime;
                shopItem.m_purchaseLimitDoc.SetVar("key", (itemInfo.RemainBuyCount < 0 ? 0 : itemInfo.RemainBuyCount).ToString())
                                    .SetVar("value", itemInfo.TotalBuyCount.ToString())
                                    .FlushVars();
                if (m_selectShopItem?.ItemId == itemInfo.ItemId)
                {
                    RefreshHonorShop();
                    refreshItemDetail();
                }
            }
            else
            {
                shopItem.m_purchaseLimit.selectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// context.data is the clicked cell, and its data is the ShopItem set by the renderer. If none
    /// of the activity ids resolves, m_selectActivityInfo ends as null.
    /// </summary>
    void onClickDiamondShopItem(EventContext context)
    {

        m_selectShopItem = (context.data as UI_Shop.UI_MarketsShopItem).data as ShopItem;
        if (m_selectShopItem == null)
        {
            return;
        }
        
        m_itemId = m_selectShopItem.ItemId;
        m_itemCost = m_selectShopItem.Cost;
        m_costType = m_selectShopItem.CostType;
        window.m_shopItemName.text = FGUIUtils.GetItemName(m_itemId);
        window.m_shopItemDes.text = FGUIUtils.GetItemDes(m_itemId);
        if (m_selectShopItem.ActivityId != null && m_selectShopItem.ActivityId.Count > 0)
        {
            for (int i = 0; i < m_selectShopItem.ActivityId.Count; i++)
            {
                m_selectActivityInfo = ActivityModel.Ins.GetActivityById(m_selectShopItem.ActivityId[i]);
                if (m_selectActivityInfo != null)
                {
                    break;
                }
            }
        }
        else
        {
            clearTimer();
            m_selectActivityInfo = null;
        }
        // Must precede refreshItemDetail: it sets _isLimit, _limitQuantity and the starting
        // m_buyCount that the detail pane displays.
        RefreshHonorShop();
        refreshItemDetail();
    }
    #endregion
    #region 公共    
    
    /// <summary>
    /// The 99999 cap is checked by equality only. Under a limit the count stops at _limitQuantity,
    /// e.g. with a limit of 3 a count of 3 stays 3.
    /// </summary>
    void onClickAddItem(EventContext context)
    {
        if(m_buyCount == 99999)
        {
            return;
        }

        if (!_isLimit)
        {
            m_buyCount++;
        }
        else
        {
            m_buyCount = m_buyCount < _limitQuantity ? ++m_buyCount : _limitQuantity;
        }
        refreshItemDetail();
    }

    /// <summary>
    /// Copied from RemainBuyCount by RefreshHonorShop; it is the upper bound for the count of a
    /// limited item.
    /// </summary>
    int _limitQuantity;
    
    /// <summary>
    /// Stops at 1; a count of 0, set for a sold-out limited item, also stays 0.
    /// </summary>
    void onClickDelItem(EventContext context)
    {
        if(m_buyCount == 1 || m_buyCount == 0)
        {
            return;
        }
        m_buyCount--;
        refreshItemDetail();
    }

    void onChangedItem()
    {
        // An empty, non-numeric or overflowing field is read as 1.
        m_buyCount = int.TryParse(window.m_counter.m_count.text, out int parsed) ? parsed : 1;
        // Clamps to at least 1, then to 99999, or to _limitQuantity under a limit. For example,
        // "150" with a limit of 5 becomes 5, and a limit of 0 forces 0.
        m_buyCount = m_buyCount < 1 ? 1 : m_buyCount;
        
        if (!_isLimit)
        {
            m_buyCount = m_buyCount > 99999 ? 99999 : m_buyCount;
        }
        else
        {
            m_buyCount = m_buyCount >= _limitQuantity ? _limitQuantity : m_buyCount;
        }
        
        refreshItemDetail();
    }

    /// <summary>
    /// Pages 0–3 and 5–7 send the selected item's shop type, config id and count to the server;
    /// page 4 delegates to the pet skin view, and any other index does nothing.
    /// </summary>
    void onClickBuyBtn()
    {
        int totlePrice = m_itemCost * m_buyCount;
        long costCount = 0;
        costCount = BagModel.Ins.GetBagItemCount(m_costType);

        if ((window.m_pageCtrl.selectedIndex >= 0 && window.m_pageCtrl.selectedIndex <= 3) || window.m_pageCtrl.selectedIndex == 5 || window.m_pageCtrl.selectedIndex == 6 || window.m_pageCtrl.selectedIndex == 7)
        {
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(m_selectShopItem.ShopItemType, m_selectShopItem.ConfigId, m_buyCount);
            return;
        }

        if(window.m_pageCtrl.selectedIndex == 4)
        {
            _petSkinShopView?.BuyPetSkin();
        }
    }

    /// <summary>
    /// Shows the tip panel for whichever currency the selected item costs.
    /// </summary>
    void onClickCoin()
    {
        ItemTipsMgr.Ins.ShowItemTipPanel(m_costType, TipsType.NormalItem);
    }

    void onClickTipsBtn()
    {
        TipsMgr.Ins.OpenPopup(48, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<ShopWindow>();
    }

    /// <summary>
    /// Stops the timer first so its callback no longer touches the window, then destroys the base
    /// view and the three sub-views.
    /// </summary>
    public override void OnDestroy()
    {
        clearTimer();
        m_selectActivityInfo = null;
        window.m_limitTimeCtrl.selectedIndex = 0;
        base.OnDestroy();
        _roleSkinShopView?.Destroy();
        _petSkinShopView?.Destroy();
        _roleAuraShopView?.Destroy();
    }

    #endregion

    /// <summary>
    /// Hides the counter only on page 4; indices not listed leave its visibility as it was.
    /// </summary>
    private void WhetherEnableQuantityEntry()
    {
        switch (window.m_pageCtrl.selectedIndex)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 5:
            case 6:
            case 7:
                EnableQuantityEntry();
                break;
            case 4:
                DisableQuantityEntry();
                break;
        }
    }
    private void DisableQuantityEntry()
    {
        window.m_counter.visible = false;
    }
    private void EnableQuantityEntry()
    {
        window.m_counter.visible = true;
    }

    /// <summary>
    /// Safe to call repeatedly; it does nothing when no timer is running.
    /// </summary>
    private void clearTimer()
    {
        if (m_activityTimer != null)
        {
            m_activityTimer.Stop();
            m_activityTimer = null;
        }
    }

    #region 荣誉商店
    

    bool _isLimit;
    /// <summary>
    /// A TotalBuyCount of −1 marks an unlimited item: the count starts at 1 and the 99999 cap
    /// applies. Example: total 5 and remaining 2 give a limit of 2 and a count of 1; remaining 0
    /// gives a count of 0 and a disabled buy button. m_selectShopItem must not be null here.
    /// </summary>
    private void RefreshHonorShop()
    {

        if (m_selectShopItem.TotalBuyCount != -1)
        {
            _isLimit = true;
            m_buyCount = m_selectShopItem.RemainBuyCount < 1 ? 0 : 1;
        }
        else
        {
            _isLimit = false;
            m_buyCount = 1;
        }
        _limitQuantity = m_selectShopItem.RemainBuyCount;

        if (m_selectShopItem.RemainBuyCount < 1 && m_selectShopItem.TotalBuyCount != -1)
        {
            window.m_buyBtn.enabled = false;
        }
        else
        {
            window.m_buyBtn.enabled = true;
        }
    }
    #endregion


    //市场
    #region market

    List<int> m_itemList;
    ConfigStoneShopVO m_shopVO;
    /// <summary>
    /// Each entry of m_itemList is a stone shop config row id. The renderer shows bind state, icon,
    /// name and cost, and stores the config in cell.data for onClickShopItem_Market.
    /// </summary>
    void ItemListRenderer_Market(int index, GObject cell)
    {
        UI_Shop.UI_MarketsShopItem item = cell as UI_Shop.UI_MarketsShopItem;
        if (m_itemList.Count > index)
        {
            int ROW_ID = m_itemList[index];
            ConfigStoneShopVO vo = ConfigStoneShopMgr.Ins.getVO(ROW_ID);
            UI_Public.UI_ItemPublicFrame frame = item.m_item as UI_Public.UI_ItemPublicFrame;
            frame.m_bindCtrl.selectedIndex = vo.isBinding;
            frame.m_itemIcon.ShowItemIcon(FGUIUtils.GetItemIconId(vo.itemID), IconType.PropItem);

            item.m_name.text = FGUIUtils.GetItemName(vo.itemID);
            item.m_count.text = vo.cost.ToString();
            item.data = vo;
        }
    }
    
    /// <summary>
    /// Prices in stone coin. Equipment gets an attribute description built by BagModel, and other
    /// items use their language description.
    /// </summary>
    void refreshItemDetails_Market()
    {
        window.m_costIcon.ShowItemIcon(FGUIUtils.GetItemIconId(ConfigDefinitionVO.stone_coin), IconType.PropItem);
        window.m_hasCostIcon.ShowItemIcon(FGUIUtils.GetItemIconId(ConfigDefinitionVO.stone_coin), IconType.PropItem);
        window.m_shopItemName.text = FGUIUtils.GetItemName(m_shopVO.itemID);
        ConfigItemVO vo = ConfigItemMgr.Ins.getVO(m_shopVO.itemID);
        if (FGUIUtils.ParseItemCategory(m_shopVO.itemID) == ConfigCategoryVO.equip)
        {
            window.m_shopItemDes.text = BagModel.Ins.setAttriBasicsDesc(null, m_shopVO.itemID, "#FFF9D9");
        }
        else
        {
            window.m_shopItemDes.text = FGUIUtils.GetStringByLangID(vo.description);
        }

        long costCount = 0;
        costCount = BagModel.Ins.GetBagItemCount(ConfigDefinitionVO.stone_coin);
        window.m_counter.m_count.text = m_buyCount.ToString();
        window.m_price.text = string.Format("{0}", m_shopVO.cost * m_buyCount);
        window.m_count.text = string.Format("{0}", costCount);
    }
    /// <summary>
    /// Selecting a market entry resets the count to 1 and switches the cost type to stone coin, so
    /// the coin tips follow it.
    /// </summary>
    void onClickShopItem_Market(EventContext context)
    {
        UI_Shop.UI_MarketsShopItem item = context.data as UI_Shop.UI_MarketsShopItem;
        m_shopVO = item.data as ConfigStoneShopVO;
        m_buyCount = 1;
        m_costType = ConfigDefinitionVO.stone_coin;
        refreshItemDetails_Market();
    }
    /// <summary>
    /// Folder nodes carry an int language id; leaf nodes carry a MenuParam_Market.
    /// </summary>
    void onMenuRenderer_Market(GTreeNode node, GComponent obj)
    {
        int mainMenu;
        if (node.isFolder)
        {
            UI_Public.UI_TreeNewItem subItem = obj as UI_Public.UI_TreeNewItem;
            mainMenu = (int)node.data;
            subItem.title = FGUIUtils.GetStringByLangID(mainMenu);
        }
        else
        {
            UI_Public.UI_TreeSubNewItem subItem = obj as UI_Public.UI_TreeSubNewItem;
            subItem.m_isShowHeadCon.selectedIndex = 1;
            MenuParam_Market _param = node.data as MenuParam_Market;
            subItem.m_titleText.text = FGUIUtils.GetStringByLangID(_param.subMenu);
        }
    }
    void onClickMenu_Market(EventContext context)
    {
    }
    /// <summary>
    /// Sorts row ids in ascending order of their configs' sort field.
    /// </summary>
    int sortShopItem_Market(int a, int b)
    {
        ConfigStoneShopVO vo1 = ConfigStoneShopMgr.Ins.getVO(a);
        ConfigStoneShopVO vo2 = ConfigStoneShopMgr.Ins.getVO(b);
        return vo1.sort.CompareTo(vo2.sort);
    }
    void createMenus_Market()
    {
    }
    #endregion
}
