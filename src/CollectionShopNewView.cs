/*
 * Runs the shop page of the points shop window. It lists shop items for one of two shop types,
 * tracks one selected item and a purchase count, and sends buy requests. Show stores the shop
 * type, and UpdateView rebuilds the virtual list from StoreModel, filtering points-shop items by
 * the selected sub-tab. It then simulates a click on the remembered row, which copies the item's
 * id, cost and currency and calls RefreshHonorShop to set the limit state and starting count. The
 * add, delete and text-edit handlers adjust m_buyCount, and refreshItemDetail redraws the count,
 * the total price and the owned amount.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_Shop;
using BrinoVex;

//积分商店
public class CollectionShopNewView : UIViewBase
{
    private UI_CollectionShopNewWindow m_window;
    private UI_CollectionShopNewView m_view;
    /// <summary>
    /// Owner window; its setItemData fills the item cells both in the list and in the detail panel.
    /// </summary>
    private CollectionShopNewWindow m_mainWindow;
    /// <summary>
    /// Copied from the selected ShopItem in onClickDiamondShopItem so that refreshItemDetail and
    /// onClickCoin can work without it.
    /// </summary>
    private int m_itemId;
    private int m_buyCount;
    private int m_itemCost;//价格
    private int m_costType;//消耗货币的类型
    /// <summary>
    /// Set by RefreshHonorShop. When true, the count is capped by _limitQuantity instead of 99999.
    /// </summary>
    private bool _isLimit;
    private int _limitQuantity;

    /// <summary>
    /// Rows currently shown. Each cell stores its index into this list in its data field, and the
    /// click handler reads it back.
    /// </summary>
    private List<ShopItem> m_shopItemList;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<CollectionShopNewWindow>();
        m_window = getUiWindow<UI_CollectionShopNewWindow>();
        m_view = m_window.m_CollectionShopNewView;
        m_shopItemList = new List<ShopItem>();

        m_view.m_shopItemList2.itemRenderer = shopItemRenderer;
        m_view.m_shopItemList2.onClickItem.Add(onClickDiamondShopItem);
        // A virtual list reuses a small set of cells, so shopItemRenderer has to set every field
        // each time it runs.
        m_view.m_shopItemList2.SetVirtual();

        m_view.m_counter.m_addBtn.onClick.Add(onClickAddItem);
        // Holding the button repeats the same step handler as a single click.
        FGUIUtils.LongPressAdd(m_view.m_counter.m_addBtn, false, 0.5f, 0.02f, onClickAddItem);
        m_view.m_counter.m_delBtn.onClick.Add(onClickDelItem);
        FGUIUtils.LongPressAdd(m_view.m_counter.m_delBtn, false, 0.5f, 0.02f, onClickDelItem);
        m_view.m_counter.m_count.onChanged.Add(onChangedItem);
        m_view.m_costIcon.onClick.Add(onClickCoin);
        m_view.m_buyBtn.onClick.Add(onClickBuyBtn);
        m_view.m_list_subs.onClickItem.Add(onClickSubBtn);
    }

    public override void AddListener()
    {
        base.AddListener();
        // Shop data changes rebuild the whole list, while bag changes only redraw the detail
        // panel's count, price and owned amount.
        EventDispatcher.AddEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshItemDetail);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshItemDetail);
    }
    int nowSelectIndex;
    int shopTypeIndex;//决定展示哪个列表
    /// <summary>
    /// 0=神秘商店，1-积分商店
    /// </summary>
    /// <param name="data"></param>
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Every Show starts with the first row selected.
        nowSelectIndex = 0;
        // Without data, shopTypeIndex keeps its previous value and the list is not rebuilt.
        if (data != null && data.Length > 0)
        {
            shopTypeIndex = (int)data[0];
            UpdateView(false);
        }
    }
    void UpdateView(bool refresh)
    {
        // Events that arrive while the page is closed are ignored.
        if (isOpen == false) return;
        if (shopTypeIndex == 0)
        {
            // GetShopItems returns a new list, so the points branch below may clear
            // m_shopItemList in place without touching the model's data.
            m_shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.LimitTimePointsShop);
        }
        else
        {
            // Points shop: only items whose buttonType matches the selected sub-tab are kept, with
            // tab index 0 matching buttonType 1.
            var list = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.PointsShop);
            m_shopItemList ??= new List<ShopItem>();
            m_shopItemList.Clear();
            List<int> tagList = new();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];

                ConfigCollectionStoreVO config = HotSingleton<ConfigCollectionStoreMgr>.Ins.getVO(item.ConfigId);
                if (config != null)
                {
                    if (config.buttonType > 0)
                    {
                        // Collects the buttonTypes of all items, not just the shown ones, so that
                        // sub-tabs with no items can be hidden.
                        tagList.Add(config.buttonType);
                    }
                    if (config.buttonType == m_view.m_ctrl_sub.selectedIndex + 1)
                    {
                        m_shopItemList.Add(item);
                    }
                }
            }
            // The sub-tab at child i stands for buttonType i+1. For example, if items only use
            // types 1 and 3, child 1 is hidden.
            for (int i = 0; i < m_view.m_list_subs.numChildren; i++)
            {
                var k = i + 1;
                if (!tagList.Contains(k))
                {
                    m_view.m_list_subs.GetChildAt(i).visible = false;
                }
            }

            // Resized after hiding so that the tab strip shrinks to the buttons that remain
            // visible.
            m_view.m_list_subs.ResizeToFit();
        }

        m_view.m_shopItemList2.numItems = m_shopItemList.Count;
        // With an empty list, or an index past its end, no row is clicked and the detail panel
        // keeps its last contents.
        if (nowSelectIndex < m_shopItemList.Count)
        {
            m_view.m_shopItemList2.ScrollToView(nowSelectIndex);
            // The item index is mapped to a child index because a virtual list only holds the
            // visible cells. Calling onClick makes the list's click-item handler run as it would
            // for a tap.
            m_view.m_shopItemList2.GetChildAt(m_view.m_shopItemList2.ItemIndexToChildIndex(nowSelectIndex)).onClick.Call();
        }

    }

    private void shopItemRenderer(int index, GObject cell)
    {
        var item = cell as UI_MarketsShopItem;

        if (m_shopItemList.Count > index)
        {
            var data = m_shopItemList[index];
            // Read back by onClickDiamondShopItem to find the row.
            item.data = index;
            var itemData = new CommonConfigItemData().Creation(data.ItemId, 0, data.Count, 0, data.IsBind);
            m_mainWindow.setItemData(item.m_item, itemData);
            item.m_name.text = FGUIUtils.GetItemName(data.ItemId);
            FGUIUtils.ShowItemIcon(item.m_moneyIcon, FGUIUtils.GetItemIconId(data.CostType), IconType.PropItem);
            item.m_count.text = data.Cost.ToString();

            item.m_itemStatus.selectedIndex = data.DiscountSign;
            if (data.DiscountSign == 1)
            {
                // Shows the discount as a negative percentage. For example, Discount 80 is shown
                // as "-20%".
                item.m_discountText.text = string.Format("-{0}%", 100 - data.Discount);
                item.m_buyCountText.SetVar("count", data.RemainBuyCount.ToString()).SetVar("allcount", data.TotalBuyCount.ToString()).FlushVars();
            }
            if (data.TotalBuyCount > 0)
            {
                item.m_purchaseLimit.selectedIndex = data.LimitTime;
                // A negative remaining count is shown as 0.
                item.m_purchaseLimitDoc.SetVar("key", (data.RemainBuyCount < 0 ? 0 : data.RemainBuyCount).ToString()).SetVar("value", data.TotalBuyCount.ToString()).FlushVars();
                // When the selected item is re-rendered, its limit state is recomputed. The buy
                // count entered so far is kept, clamped to the remaining limit.
                if (m_selectShopItem?.ItemId == data.ItemId)
                {
                    // Saved because RefreshHonorShop resets m_buyCount to 0 or 1.
                    int keepCount = m_buyCount;
                    RefreshHonorShop();
                    // The saved count is restored only while the item can still be bought and the
                    // user had chosen more than 1. For example, keepCount 5 with _limitQuantity 3
                    // gives 3.
                    if (m_buyCount > 0 && keepCount > 1)
                    {
                        m_buyCount = _isLimit && keepCount > _limitQuantity ? _limitQuantity : keepCount;
                    }
                    refreshItemDetail();
                }
            }
            else
            {
                item.m_purchaseLimit.selectedIndex = 0;
            }
        }
    }
    private ShopItem m_selectShopItem;
    /// <summary>
    /// An item counts as limited when TotalBuyCount is not -1. A limited item starts at 1, or at 0
    /// when none remain, and an unlimited one starts at 1. The buy button is disabled only when a
    /// limited item has no purchases left.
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
        // Copied in both cases, but it is only read while _isLimit is true.
        _limitQuantity = m_selectShopItem.RemainBuyCount;
        if (m_selectShopItem.RemainBuyCount < 1 && m_selectShopItem.TotalBuyCount != -1)
        {
            m_view.m_buyBtn.enabled = false;
        }
        else
        {
            m_view.m_buyBtn.enabled = true;
        }
    }

    private void onClickDiamondShopItem(EventContext context)
    {
        // The row index set by shopItemRenderer.
        nowSelectIndex = (int)(context.data as UI_MarketsShopItem).data;
        m_selectShopItem = m_shopItemList[nowSelectIndex];
        if (m_selectShopItem == null)
        {
            return;
        }
        m_itemId = m_selectShopItem.ItemId;
        m_itemCost = m_selectShopItem.Cost;
        m_costType = m_selectShopItem.CostType;

        m_view.m_shopItemName.text = FGUIUtils.GetItemName(m_itemId);

        m_view.m_shopItemDes.text = FGUIUtils.GetItemDes(m_itemId);
        var itemData = new CommonConfigItemData().Creation(m_selectShopItem.ItemId, 0, m_selectShopItem.Count, 0, m_selectShopItem.IsBind, true);
        m_mainWindow.setItemData(m_view.m_item, itemData);
        // Must run before refreshItemDetail, because it sets the m_buyCount that the price is
        // computed from.
        RefreshHonorShop();
        refreshItemDetail();
    }

    private void onClickAddItem(EventContext context)
    {
        // 99999 is the upper bound for unlimited items.
        if (m_buyCount == 99999)
        {
            return;
        }

        if (!_isLimit)
        {
            m_buyCount++;
        }
        else
        {
            // For a limited item the count stops at the remaining quantity. For example, with a
            // limit of 3 and a count of 3, it stays at 3.
            m_buyCount = m_buyCount < _limitQuantity ? m_buyCount + 1 : _limitQuantity;
        }

        refreshItemDetail();
    }
    /// <summary>
    /// A new sub-tab starts at its first row before the list is rebuilt for it.
    /// </summary>
    void onClickSubBtn()
    {
        nowSelectIndex = 0;
        UpdateView(false);
    }
    private void onClickCoin()
    {
        // Shows the tip panel for the currency used to pay, not for the item being bought.
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(m_costType, TipsType.NormalItem);
    }

    private void onClickDelItem(EventContext context)
    {
        // A count of 1 is the floor. A count of 0, meaning a sold-out limited item, also cannot go
        // lower.
        if (m_buyCount == 1 || m_buyCount == 0)
        {
            return;
        }

        m_buyCount--;

        refreshItemDetail();
    }
    private void onChangedItem()
    {
        // An empty, non-numeric or out-of-range field counts as 1.
        m_buyCount = int.TryParse(m_view.m_counter.m_count.text, out int parsed) ? parsed : 1;

        // For example, an input of "0" or "-5" becomes 1.
        m_buyCount = m_buyCount < 1 ? 1 : m_buyCount;

        if (!_isLimit)
        {
            m_buyCount = m_buyCount > 99999 ? 99999 : m_buyCount;
        }
        else
        {
            // For example, with _limitQuantity 3 an input of 10 becomes 3. With _limitQuantity 0
            // the count becomes 0 even after the floor of 1.
            m_buyCount = m_buyCount >= _limitQuantity ? _limitQuantity : m_buyCount;
        }

        refreshItemDetail();
    }
    private void refreshItemDetail()
    {
        // Writes the clamped count back, so invalid input is replaced in the field.
        m_view.m_counter.m_count.text = m_buyCount.ToString();
        FGUIUtils.ShowItemIcon(m_view.m_costIcon, FGUIUtils.GetItemIconId(m_costType), IconType.PropItem);
        // The total is unit cost times count, for example 120 × 3 = 360.
        m_view.m_price.text = string.Format("{0}", m_itemCost * m_buyCount);
        // Shows how many of the item being bought are in the bag, not how much currency is held.
        var num = HotSingleton<BagModel>.Ins.GetBagItemCount(m_itemId);
        m_view.m_ownNum.SetVar("num", num.ToString()).FlushVars();
    }
    private void onClickBuyBtn()
    {
        if (m_selectShopItem == null)
        {
            return;
        }
        // Sends the shop type, config id and current count. No currency or limit check is made
        // here.
        ProxyMgr.Ins.storeProxy.ReqBuyShopItem(m_selectShopItem.ShopItemType, m_selectShopItem.ConfigId, m_buyCount);
    }
    /// <summary>
    /// Called from the owner window's Close.
    /// </summary>
    public override void Close()
    {
        base.Close();
    }
}
