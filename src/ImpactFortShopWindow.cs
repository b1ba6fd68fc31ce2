/*
 * Runs the shop window for ShopType.ImpactFortShop. Init requests the item list, and each
 * ShopItemUpdate event then reloads the rows from StoreModel into a virtual list. Selecting a row
 * copies its item ID, cost and cost type into fields and resets the quantity to 1. The counter
 * buttons, long press and text field keep that quantity between 1 and 9999, and refreshItemDetail
 * redraws the total price and the currency held from those fields. ROLE_UPDATE_ROLEINFO also
 * triggers refreshItemDetail so the currency held stays current, and the buy button sends the
 * selected item and quantity.
 */
using System.Collections.Generic;
using ILGame;
using BrinoVex;
using FairyGUI;
using UI_ImpactFort;

public class ImpactFortShopWindow : UIBaseViewMode
{
    private UI_ImpactFortShopWindow window;
    private List<ShopItem> m_shopItemList;
    private ShopItem m_selectShopItem;

    /// <summary>
    /// These four fields describe the current selection and quantity; before any row is selected
    /// they hold 0, so the detail shows cost type 0 and a price of 0.
    /// </summary>
    private int m_itemId = 0;
    private int m_buyCount = 0;
    private int m_itemCost = 0;
    private int m_costType = 0;

    public override string name
    {
        get
        {
            return "ImpactFortShopWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_ImpactFort";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependPackages = new List<string>();
            dependPackages.Add("UI_Public");
            return dependPackages;
        }
    }

    /// <summary>
    /// The window sorts one step above the base order.
    /// </summary>
    public override int sortOrder { get => base.sortOrder + 1; }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_ImpactFortShopWindow>();
        m_shopItemList = new List<ShopItem>();
        // The close button is found by name inside the background component.
        window.m_bg.GetChild("closeButton").onClick.Add(onClickCloseBtn);
        InitResource(window.m_cnt_resource);
        initView();
    }
    private void initView()
    {
        //kqzb商店道具
        ProxyMgr.Ins.storeProxy.ReqShopItemList((int)ShopType.ImpactFortShop);
        window.m_counter.m_addBtn.onClick.Add(onClickAddItem);
        // A long press on the button also calls onClickAddItem repeatedly, passing the given
        // timing arguments.
        FGUIUtils.LongPressAdd(window.m_counter.m_addBtn, false, 0.5f, 0.02f, onClickAddItem, null);
        window.m_counter.m_delBtn.onClick.Add(onClickDelItem);
        FGUIUtils.LongPressAdd(window.m_counter.m_delBtn, false, 0.5f, 0.02f, onClickDelItem, null);
        window.m_counter.m_count.onChanged.Add(onChangedItem);
        window.m_shopItemList.itemRenderer = shopItemRenderer;
        window.m_shopItemList.onClickItem.Add(onClickDiamondShopItem);
        // In a virtual list only visible rows exist as children, so numChildren and GetChildAt
        // refer to the rendered cells, not to list indices.
        window.m_shopItemList.SetVirtual();
        window.m_buyBtn.onClick.Add(onClickBuyBtn);
        window.m_rechargeBtn.onClick.Add(onClickRechargeBtn);
        window.m_rechargeBtn.visible = false;
        window.m_costIcon.onClick.Add(onClickCoin);
        window.m_hasCostIcon.onClick.Add(onClickCoin);
    }
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshItemDetail);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshItemDetail);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        onMainPageChange();
        // Simulates a click on the first row to select it. With no rows yet, nothing is
        // selected here.
        defaultSelect(true);
        refreshItemDetail();

    }
    /// <summary>
    /// The refresh flag decides whether the first row is reselected; the event is ignored while the
    /// window is closed.
    /// </summary>
    private void UpdateView(bool refresh)
    {
        if (!isOpen)
        {
            return;
        }
        onMainPageChange();
        defaultSelect(refresh);
    }
    private void defaultSelect(bool isDefault)
    {
        if (isDefault && window.m_shopItemList.numChildren > 0)
        {
            window.m_shopItemList.GetChildAt(0).onClick.Call();
        }
    }
    private void refreshItemDetail()
    {
        window.m_counter.m_count.text = m_buyCount.ToString();
        long count=0;
        count = BagModel.Ins.GetBagItemCount(m_costType);
        window.m_costIcon.url = FGUIUtils.GetCoinUrl(m_costType);
        window.m_hasCostIcon.url = FGUIUtils.GetCoinUrl(m_costType);
        // Total price is the unit cost times the quantity, so a cost of 150 with quantity 3 shows
        // 450.
        window.m_price.text = string.Format("{0}", m_itemCost * m_buyCount);
        window.m_count.text = string.Format("{0}", count);
    }
    private void onMainPageChange()
    {
        // Replaces the cached list, and setting numItems re-renders the rows from it.
        m_shopItemList = StoreModel.Ins.GetShopItems(ShopType.ImpactFortShop, 0);
        window.m_shopItemList.numItems = m_shopItemList.Count;
    }
    private void shopItemRenderer(int index, GObject cell)
    {
        var item = cell as UI_ShopItem;
        // Rows past the cached list's length are left unfilled.
        if (m_shopItemList.Count > index)
        {
            var data = m_shopItemList[index];
            item.data = data;
            var itemData = new CommonConfigItemData().Creation(data.ItemId, 0, data.Count, 0, data.IsBind);
            setItemData(item.m_item, itemData);
            item.m_name.text = FGUIUtils.GetItemName(data.ItemId);
            item.m_moneyIcon.url = FGUIUtils.GetCoinUrl(data.CostType);
            item.m_price.text = data.Cost.ToString();
            item.m_itemStatus.selectedIndex = data.DiscountSign;
            if (data.TotalBuyCount > 0)
            {
                (item.m_buyCountText as FairyGUI.GRichTextField).SetVar("count", data.RemainBuyCount.ToString()).SetVar("allcount", data.TotalBuyCount.ToString()).FlushVars();
            }
        }
    }
    private void onClickDiamondShopItem(EventContext context)
    {
        // context.data is the clicked cell, and its data was set to the ShopItem by
        // shopItemRenderer.
        m_selectShopItem = (context.data as UI_ShopItem).data as ShopItem;
        m_itemId = m_selectShopItem.ItemId;
        m_itemCost = m_selectShopItem.Cost;
        m_costType = m_selectShopItem.CostType;
        window.m_shopItemName.text = FGUIUtils.GetItemName(m_itemId);
        window.m_shopItemDes.text = FGUIUtils.GetItemDes(m_itemId);
        m_buyCount = 1;
        refreshItemDetail();

    }
    private void onClickAddItem(EventContext context)
    {
        // 9999 is the same upper bound that onChangedItem clamps to.
        if (m_buyCount == 9999)
        {
            return;
        }
        m_buyCount++;
        refreshItemDetail();

    }
    private void onClickDelItem(EventContext context)
    {
        if (m_buyCount == 1)
        {
            return;
        }
        m_buyCount--;
        refreshItemDetail();
    }
    private void onChangedItem()
    {
        // An empty, non-numeric or overflowing field counts as 1.
        m_buyCount = int.TryParse(window.m_counter.m_count.text, out int parsed) ? parsed : 1;
        // Clamp to 1..9999: "12000" becomes 9999, and "0" or "-5" becomes 1; refreshItemDetail
        // then writes the clamped value back to the field.
        m_buyCount = m_buyCount > 9999 ? 9999 : m_buyCount;
        m_buyCount = m_buyCount < 1 ? 1 : m_buyCount;
        refreshItemDetail();
    }

    private void onClickRechargeBtn()
    {

        Singleton<WindowManager>.Instance.Open<RechargeWindow>();
    }

    private void onClickBuyBtn()
    {
        if (m_selectShopItem != null)
        {
            int totalCost = m_itemCost * m_buyCount;
            long haveCount = BagModel.Ins.GetBagItemCount(m_costType);
            // The request sends the shop item type, config ID and quantity; with no selection
            // nothing is sent.
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(m_selectShopItem.ShopItemType, m_selectShopItem.ConfigId, m_buyCount);
        }
    }
    private void onClickCoin()
    {
        // Shows the tip for whichever cost type the current selection uses.
        ItemTipsMgr.Ins.ShowItemTipPanel(m_costType, TipsType.NormalItem);
    }
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<ImpactFortShopWindow>();
    }
}
