/*
 * Runs the pet-skin tab of the shop window. It copies the pet-skin shop config rows into a list
 * and renders them in a virtual FairyGUI list. It also mirrors the selected row's name,
 * description, unit price and owned currency into the parent window's detail panel. When a
 * ShopItemUpdate event arrives while the parent is open, it reloads the pet-skin purchase records,
 * re-sorts the rows with bought ones pushed to the end, and rebuilds the list, auto-selecting the
 * first row. The selected cost currency is kept on the parent ShopWindow's ConstType, not in this
 * view. BuyPetSkin sends the purchase request only from a confirmation window's callback.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Shop;
using Zero;
using BrinoVex;

internal class PetSkinShopView : UIViewBase
{
    #region [private var]
    private int m_itemId = 0;
    private int m_buyCount = 0;
    private int m_itemCost = 0;
    private UIModel _uiModel;

    /// <summary>
    /// Proxies the parent's ConstType; the setter skips the write when there is no parent, while
    /// the getter reads through the parent directly.
    /// </summary>
    private int m_costType
    {
        get
        {
            return _mParent.ConstType;
        }
        set
        {
            if (_mParent != null)
                _mParent.ConstType = value;
        }
    }
    private readonly ShopWindow _mParent;
    private UI_ShopWindow _mParenShopWindow;
    private UI_PetSkinMaskList _mPetSkinMaskCom;
    #endregion

    #region [private data]
    /// <summary>
    /// Set on every row click; GetSelectShopItemIndex finds this row again by reference identity.
    /// </summary>
    private ConfigPetSkllShopVO _currentSelectShopItemDta;


    /// <summary>
    /// Pet type ids the player owns, fetched once in the constructor; each row's skin topik is
    /// checked against it to set the isOwnPet controller.
    /// </summary>
    private List<int> ownPetTypeList;
    /// <summary>
    /// ConfigId of each pet-skin shop record from StoreModel; a row whose shop id appears here
    /// renders as bought and is moved to the end by _DataSorting.
    /// </summary>
    private List<int> _historicalPurchaseData = new List<int>();
    private List<ConfigPetSkllShopVO> _shopDataList =
        new List<ConfigPetSkllShopVO>();
    /// <summary>
    /// Caches one UIModel per list cell; the virtual list recycles cells, so a reused cell keeps
    /// its model and only switches animation instead of getting a second animator.
    /// </summary>
    private Dictionary<GObject, UIModel> _petSkinModel =
        new Dictionary<GObject, UIModel>();
    #endregion

    #region [template-method]
    /// <summary>
    /// 父容器是打开窗口的时候
    /// </summary>
    public PetSkinShopView(ShopWindow shopWindow, UI_ShopWindow mParent)
    {
        _mParent = shopWindow;
        _mParenShopWindow = mParent;
        _mPetSkinMaskCom = mParent.m_petShopMaskCom;

        _LoadShopData();
        ownPetTypeList = PetModel.Ins.GetPetOwnTypeList();
        _mPetSkinMaskCom.m_petShopList.itemRenderer = OnPetSkinItemRenderer;
        _mPetSkinMaskCom.m_petShopList.onClickItem.Add(OnClickItem);
        _mPetSkinMaskCom.m_petShopList.SetVirtual();
    }

    private ConfigSkinPetVO _getPetSkinData(int id)
    {
        return ConfigSkinPetMgr.Ins.getVO(id);
    }

    /// <summary>
    /// Rebuilds _shopDataList by copying each row of the config manager's pet-skin list in config
    /// order.
    /// </summary>
    private void _LoadShopData()
    {
        _shopDataList?.Clear();
        List<ConfigPetSkllShopVO> list = ConfigPetSkllShopMgr.Ins.getPetSkllList();

        for (int i = 0; i < list.Count; i++)
            _shopDataList?.Add(list[i]);
    }

    private void OnClickItem(EventContext context)
    {
        // context.data is the clicked cell, whose data field the renderer set to its shop row.
        if (!(context.data is UI_PetSkinMaskItem))
        {
            Log.Zero1("context is not UI_PetSkinMaskItem");
            return;
        }
        ConfigPetSkllShopVO shopItem = (context.data as UI_PetSkinMaskItem).data as ConfigPetSkllShopVO;
        ConfigSkinPetVO itemData = ConfigSkinPetMgr.Ins.getVO(shopItem.skllid);
        _currentSelectShopItemDta = shopItem;
        m_itemId = shopItem.id;
        // price is read as a pair: price[0] is the currency item id and price[1] the unit cost,
        // e.g. price[1] = 50 with count 1 shows a total of 50.
        m_costType = shopItem.price[0];
        m_itemCost = shopItem.price[1];

        // Every new selection resets the quantity to 1 before the price panel is redrawn.
        m_buyCount = 1;
        RefreshShopPriceInfo();
        _mParenShopWindow.m_shopItemName.text = FGUIUtils.GetStringByLangID(itemData.name);
        _mParenShopWindow.m_shopItemDes.text = FGUIUtils.GetStringByLangID(itemData.text);
    }

    private void OnPetSkinItemRenderer(int index, GObject item)
    {
        UI_PetSkinMaskItem button = (UI_PetSkinMaskItem)item;
        button.data = _shopDataList[index];
        ConfigPetSkllShopVO shopVo = _shopDataList[index];
        ConfigSkinPetVO itemData = ConfigSkinPetMgr.Ins.getVO(shopVo.skllid);

        button.m_skinNickname_txt.text = FGUIUtils.GetStringByLangID(itemData.name);
        // Controller index 1 marks a shop id found in the purchase records, 0 otherwise.
        button.m_haveOrNot.SetSelectedIndex(ContainsKey(_historicalPurchaseData, shopVo.id) ? 1 : 0);
        if (ownPetTypeList != null && ownPetTypeList.Contains(itemData.topik))
        {
            button.m_isOwnPet.selectedIndex = 1;
        }
        else
        {
            button.m_isOwnPet.selectedIndex = 0;
        }

        UIModel _uiModel = null;
        // On a cell's first render an animator for the skin id is attached to its model container
        // and cached; later renders reuse it and only call SetAnimation.
        if (!_petSkinModel.ContainsKey(item))
        {
            _uiModel = _mParent.AddAnimator((uint)itemData.id, button.m_cnt_model);
            _petSkinModel.Add(item, _uiModel);
        }
        else
        {
            _uiModel = _petSkinModel[item];
            _uiModel?.SetAnimation((uint)itemData.id);
        }
    }

    /// <summary>
    /// Applies SortUtils ordering, then walks backward and moves each bought row to the end. Rows
    /// appended behind the cursor are never revisited. E.g. [A, B*, C, D*] becomes [A, C, D*, B*],
    /// with bought rows in reverse of their sorted order.
    /// </summary>
    private void _DataSorting()
    {
        _shopDataList = SortUtils.SortPetSkillShop(_shopDataList);
        for (int i = _shopDataList.Count - 1; i >= 0; i--)
        {
            if (ContainsKey(_historicalPurchaseData, _shopDataList[i].id))
            {
                ConfigPetSkllShopVO model = _shopDataList[i];
                _shopDataList.RemoveAt(i);
                _shopDataList.Add(model);
            }
        }
    }

    #endregion

    #region [data-events]
    /// <summary>
    /// Purchase records must be reloaded before _DataSorting, which reads them to decide which rows
    /// to push to the end.
    /// </summary>
    private void OnUpdateData(bool isRefresh)
    {
        if (_mParent.isOpen == false)
            return;
        _getHistoricalPurchaseData();
        _DataSorting();
        RefreshList();
    }


    private void _getHistoricalPurchaseData()
    {
        _historicalPurchaseData.Clear();
        List<ShopItem> listShopData = StoreModel.Ins.GetShopItems(ShopType.PetSkinShop);
        for (int i = 0; i < listShopData.Count; i++)
            _historicalPurchaseData.Add(listShopData[i].ConfigId);
    }
    #endregion

    #region [UI-events]
    /// <summary>
    /// Scrolls to the index and fires that child's click, which goes through OnClickItem to fill
    /// the detail panel; indices outside the current child count are ignored.
    /// </summary>
    public void SelectShopItem(int index)
    {
        if (index >= 0 && index < _mPetSkinMaskCom.m_petShopList.numChildren)
        {
            int selectIndex = index;
            _mPetSkinMaskCom.m_petShopList.ScrollToView(selectIndex);
            _mPetSkinMaskCom.m_petShopList.GetChildAt(selectIndex).onClick.Call();
        }
    }
    #endregion

    #region [common Method]
    public override void AddListener()
    {
        // Shop item updates rebuild the list; role info updates only redraw the price panel, so
        // the owned-currency count stays current.
        EventDispatcher.AddEventListener<bool>(EventID.ShopItemUpdate, OnUpdateData);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, RefreshShopPriceInfo);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<bool>(EventID.ShopItemUpdate, OnUpdateData);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, RefreshShopPriceInfo);
    }

    /// <summary>
    /// Shows the quantity, both currency icons, the total (m_itemCost × m_buyCount) and how many of
    /// the currency item the bag holds.
    /// </summary>
    private void RefreshShopPriceInfo()
    {
        _mParenShopWindow.m_counter.m_count.text = m_buyCount.ToString(); // 数量+
        long itemOwn = 0;
        itemOwn = BagModel.Ins.GetBagItemCount(m_costType);
        FGUIUtils.ShowItemIcon(_mParenShopWindow.m_costIcon, FGUIUtils.GetItemIconId(m_costType), IconType.PropItem);
        FGUIUtils.ShowItemIcon(_mParenShopWindow.m_hasCostIcon, FGUIUtils.GetItemIconId(m_costType), IconType.PropItem);
        _mParenShopWindow.m_price.text = string.Format("{0}", m_itemCost * m_buyCount);
        _mParenShopWindow.m_count.text = string.Format("{0}", itemOwn);
    }

    public void RefreshList()
    {
        // Does nothing unless the parent's page controller is on page 4.
        if (_mParenShopWindow.m_pageCtrl.selectedIndex != 4)
            return;

        // For an empty list, shows the empty state and resets the selection to diamond currency
        // with zero cost and count. It also clears the name and description and disables the buy
        // button.
        if (_shopDataList.Count == 0)
        {
            _mParenShopWindow.m_petShopMaskCom.m_isListGreatterThan0.SetSelectedIndex(1);
            m_itemId = 0;
            m_costType = ConfigDefinitionVO.diamond;
            m_itemCost = 0;
            m_buyCount = 0;
            RefreshShopPriceInfo();
            _mParenShopWindow.m_shopItemName.text = string.Empty;
            _mParenShopWindow.m_shopItemDes.text = string.Empty;
            _mParenShopWindow.m_buyBtn.enabled = false;
            return;
        }
        _mParenShopWindow.m_petShopMaskCom.m_isListGreatterThan0.SetSelectedIndex(0);
        _mPetSkinMaskCom.m_petShopList.ClearSelection();
        // Setting numItems re-renders visible cells through OnPetSkinItemRenderer; selecting row 0
        // then fills the detail panel.
        _mPetSkinMaskCom.m_petShopList.numItems = _shopDataList.Count;
        SelectShopItem(0);
    }

    public void BuyPetSkin()
    {
        // The displayed cost is computed now. The callback reads m_itemId and m_buyCount when the
        // player confirms, so it uses whatever selection is current at that moment.
        int cost = m_itemCost * m_buyCount;
        TipsMgr.Ins.OpenNoticeConfirmWindow(170005, () =>
        {
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem((int)ShopType.PetSkinShop, m_itemId, m_buyCount);
        }, null, cost, FGUIUtils.GetItemName(m_costType));
    }

    public override void Destroy()
    {
        _shopDataList.Clear();
        _shopDataList = null;
        _petSkinModel.Clear();
        _petSkinModel = null;
        _mParenShopWindow = null;
        _mPetSkinMaskCom = null;
    }

    /// <summary>
    /// Returns the selected row's position by reference identity, or 0 when nothing is selected or
    /// the row is gone.
    /// </summary>
    private int GetSelectShopItemIndex()
    {
        if (_currentSelectShopItemDta == null)
            return 0;

        for (int i = 0; i < _shopDataList.Count; i++)
            if (ReferenceEquals(_shopDataList[i], _currentSelectShopItemDta))
                return i;

        return 0;
    }

    /// <summary>
    /// Linear scan for an exact integer match.
    /// </summary>
    private bool ContainsKey(List<int> list, int key)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == key)
                return true;
        }
        return false;
    }
    #endregion
}
