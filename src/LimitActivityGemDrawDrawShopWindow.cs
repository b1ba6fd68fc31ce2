/*
 * Lists gemstone exchange offers from config in a FairyGUI window, shows the selected offer's
 * reward, cost and remaining limit, and lets the player choose a quantity before sending an
 * exchange request. Show resets the selection and passes server shop info to updateView, which
 * rebuilds a shopId-to-remaining map, fills the virtual list and fires a click on the selected
 * row. That click sets the current offer and its limit; the quantity handlers and
 * refreshItemDetail then keep the count field, total price and owned amount in step. Bag updates
 * redraw the owned-gemstone list and the cost totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;
using ILGame;
using FairyGUI;
using UI_LimitActivity;

public class LimitActivityGemDrawDrawShopWindow : UIBaseViewMode
{
    UI_LimitActivityGemDrawDrawShopWindow window;

    /// <summary>
    /// Last server shop info received; it is null until Show or the update event supplies one.
    /// </summary>
    ProtoVO.AckGemMinerShopInfo shopInfo;

    List<ConfigGemstoneExchangeVO> exchangeList;

    ConfigGemstoneExchangeVO nowSelectShopData;

    /// <summary>
    /// Maps shopId to the remaining exchange count reported by the server; it is cleared on each
    /// Show and each updateView.
    /// </summary>
    Dictionary<int, int> shopInfoDic;

    /// <summary>
    /// Quantity to buy. Once an offer is selected it is capped at 99999 for unlimited offers, or at
    /// _limitQuantity otherwise.
    /// </summary>
    int m_buyCount = 0;

    /// <summary>
    /// Remaining count for the selected offer: the server value when the offer is capped and the
    /// server reported it, else the config ChangeItemMax, where -1 means unlimited.
    /// </summary>
    int _limitQuantity;

    /// <summary>
    /// Item index of the selected row; it survives updates, so a refresh reselects the same offer.
    /// </summary>
    int nowSelectIndex = 0;

    public override string name { get { return "LimitActivityGemDrawDrawShopWindow"; } }

    public override string Package { get { return "UI_LimitActivity"; } }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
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

    public override void Init()
    {
        window = getUiWindow<UI_LimitActivityGemDrawDrawShopWindow>();

        window.m_closeButton.onClick.Add(closeButtonClick);

        window.m_shopList.itemRenderer = shopListRenderer;
        // In a virtual list only visible rows exist as children, so updateView maps item indices
        // with ItemIndexToChildIndex.
        window.m_shopList.SetVirtual();

        window.m_ownItemList.itemRenderer = ownItemListRenderer;
        // Loaded once; row indices and item.data all refer to this list's order.
        exchangeList = HotSingleton<ConfigGemstoneExchangeMgr>.Ins.getShopList();


        window.m_addBtn.onClick.Add(onClickAddItem);
        FGUIUtils.LongPressAdd(window.m_addBtn, false, 0.5f, 0.02f, onClickAddItem, null);
        window.m_delBtn.onClick.Add(onClickDelItem);
        FGUIUtils.LongPressAdd(window.m_delBtn, false, 0.5f, 0.02f, onClickDelItem, null);
        window.m_count.onChanged.Add(onChangedItem);//输入事件

        window.m_openButton.onClick.Add(openButtonClick);
    }

    public override void AddListener()
    {
        base.AddListener();

        EventDispatcher.AddEventListener<ProtoVO.AckGemMinerShopInfo>(EventID.ACTIVITY_GEMSHOPWINDOW_UPDATE, updateView);
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateBagView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();

        EventDispatcher.RemoveEventListener<ProtoVO.AckGemMinerShopInfo>(EventID.ACTIVITY_GEMSHOPWINDOW_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateBagView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        nowSelectIndex = 0;
        if (shopInfoDic == null)
        {
            shopInfoDic = new Dictionary<int, int>();
        }
        // Cleared here so limits from an earlier opening can't apply when Show gets no data.
        shopInfoDic.Clear();
        if (data != null && data.Length > 0)
        {
            updateView(data[0] as ProtoVO.AckGemMinerShopInfo);
        }
        updateBagView();
    }

    void updateView(ProtoVO.AckGemMinerShopInfo data)
    {
        shopInfo = data;
        if (shopInfo != null)
        {
            // Dictionary.Add throws on a repeated AttrKey, so each shopId must appear once in the
            // server list.
            shopInfoDic.Clear();
            for (int j = 0; j < shopInfo.ShopInfo.Count; j++)
            {
                shopInfoDic.Add(shopInfo.ShopInfo[j].AttrKey, shopInfo.ShopInfo[j].AttrValue);
            }
            window.m_shopList.numItems = exchangeList.Count;
            if (nowSelectIndex < exchangeList.Count)
            {
                // Scrolling first brings the selected row into existence; its onClick is then
                // fired so shopInfoClick runs as if the row were tapped.
                window.m_shopList.ScrollToView(nowSelectIndex);
                int index = window.m_shopList.ItemIndexToChildIndex(nowSelectIndex);
                window.m_shopList.GetChildAt(index).onClick.Call();
            }
            else
            {
                // Used when the kept index is past the end of exchangeList, for example if the
                // list shrank.
                window.m_shopList.GetChildAt(0).onClick.Call();
            }
        }
    }

    void updateBagView()
    {
        window.m_ownItemList.numItems = ConfigAllControlVO.ThreeGemstone.Length;
        refreshItemDetail();
    }

    void shopListRenderer(int index, GObject obj)
    {
        UI_gemShopItem item = obj as UI_gemShopItem;
        if (index < exchangeList.Count)
        {
            ConfigGemstoneExchangeVO curData = exchangeList[index];
            // Only the first entry of ItemId is shown for each offer.
            CommonConfigItemData data = new CommonConfigItemData().Creation(curData.ItemId[0][0], 0, curData.ItemId[0][1], 0, curData.ItemId[0][2], false, false);
            setItemData(item.m_item, data, null);
            item.m_name.text = FGUIUtils.GetItemName(curData.ItemId[0][0], false) + FGUIUtils.FormatStringByLangID(curData.ShortItemDes);
            FGUIUtils.ShowItemIcon(item.m_itemIcon, FGUIUtils.GetItemIconId(curData.ChangeItemCost[0][0]), IconType.PropItem);
            item.m_itemCount.text = curData.ChangeItemCost[0][1].ToString();
            // shopInfoClick reads this index back to find the offer.
            item.data = index;
            item.onClick.Add(shopInfoClick);
        }
    }

    void shopInfoClick(EventContext obj)
    {
        nowSelectIndex = (int)((GObject)obj.sender).data;
        nowSelectShopData = exchangeList[nowSelectIndex];
        // Each new selection starts at quantity 1 before being clamped.
        m_buyCount = 1;
        if (nowSelectShopData != null)
        {
            // Example: an offer with a cap of 5, which the server reports as 3 left, gives
            // _limitQuantity 3; an unreported shopId falls back to 5.
            if (nowSelectShopData.ChangeItemMax != -1 && shopInfoDic.ContainsKey(nowSelectShopData.shopId))
            {
                _limitQuantity = shopInfoDic[nowSelectShopData.shopId];
            }
            else
            {
                _limitQuantity = nowSelectShopData.ChangeItemMax;
            }
            refreshItemDetail();
            // Re-reads the count field just set to "1" and clamps it to the new limit, so a limit
            // of 0 leaves the quantity at 0.
            onChangedItem();
            updateSelectItemShow();
        }

    }

    void updateSelectItemShow()
    {
        CommonConfigItemData data = new CommonConfigItemData().Creation(nowSelectShopData.ItemId[0][0], 0, nowSelectShopData.ItemId[0][1], 0, nowSelectShopData.ItemId[0][2], false, false);
        setItemData(window.m_item, data, null);
        window.m_itemName.text = FGUIUtils.GetItemName(nowSelectShopData.ItemId[0][0], false);
        window.m_itemDescText.text = FGUIUtils.GetItemDes(nowSelectShopData.ItemId[0][0]);
        // Page 0 for unlimited offers, page 1 for capped ones.
        window.m_isShowAstrict.selectedIndex = (nowSelectShopData.ChangeItemMax == -1) ? 0 : 1;
        window.m_surplusCount.SetVar("num", _limitQuantity.ToString()).FlushVars();

        if (nowSelectShopData.ItemType == 1)
        {
            window.m_isOpen.selectedIndex = 1;
            window.m_attriText.text = FGUIUtils.FormatStringByLangID(72007);
        }
        else
        {
            window.m_isOpen.selectedIndex = 0;
            // The item's argument selects the gem attribute list; the first two entries are used
            // below as attribute id and value.
            List<int> attrList = HotSingleton<ConfigJewelMgr>.Ins.getGemAttriList(HotSingleton<ConfigItemMgr>.Ins.getVO(nowSelectShopData.ItemId[0][0]).argument);
            if (attrList != null)
            {
                window.m_attriText.text = FGUIUtils.FormatStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attrList[0]).chinese) + HotSingleton<ConfingAttrTranslationMgr>.Ins.getAttriFloatNum(attrList[0], attrList[1], false, true);
            }
        }
    }

    void ownItemListRenderer(int index, GObject obj)
    {
        int itemID = ConfigAllControlVO.ThreeGemstone[index];
        // The bag count is cast from long to int for display.
        CommonConfigItemData need = new CommonConfigItemData().Creation(itemID, 0, (int)HotSingleton<BagModel>.Ins.GetBagItemCount(itemID), 0, 0, true, false);
        setItemData(obj, need, null);
    }

    void onClickAddItem(EventContext context)
    {
        if (nowSelectShopData == null) return;

        // Unlimited offers stop at 99999, matching the cap on typed input.
        if (m_buyCount == 99999) return;

        if (nowSelectShopData.ChangeItemMax == -1)
        {
            m_buyCount += 1;
        }
        else
        {
            // With a limit of 3, repeated presses go 1, 2, 3, 3.
            m_buyCount = (m_buyCount < _limitQuantity) ? ++m_buyCount : _limitQuantity;
        }
        refreshItemDetail();
    }

    void onClickDelItem(EventContext context)
    {
        if (nowSelectShopData == null) return;

        // The quantity never drops below 1 this way; at 0, which only a zero limit produces, it
        // stays 0.
        if (m_buyCount == 1 || m_buyCount == 0) return;

        m_buyCount--;
        refreshItemDetail();
    }

    void onChangedItem()
    {
        if (nowSelectShopData != null)
        {
            // An empty, non-numeric or overflowing field is read as 1.
            int parsedCount;
            m_buyCount = int.TryParse(window.m_count.text, out parsedCount) ? parsedCount : 1;
            // Zero or negative input becomes 1 before the limit clamp, so a zero limit still ends
            // at 0 in the next step.
            m_buyCount = (m_buyCount < 1) ? 1 : m_buyCount;

            if (nowSelectShopData.ChangeItemMax == -1)
            {
                m_buyCount = (m_buyCount > 99999) ? 99999 : m_buyCount;
            }
            else
            {
                m_buyCount = (m_buyCount >= _limitQuantity) ? _limitQuantity : m_buyCount;
            }
            refreshItemDetail();
        }
    }

    void refreshItemDetail()
    {
        if (nowSelectShopData != null)
        {
            window.m_count.text = m_buyCount.ToString();
            long ownCount = 0;
            // The cost currency is the first ChangeItemCost entry; its id is used for both the
            // owned count and the icons.
            ownCount = HotSingleton<BagModel>.Ins.GetBagItemCount(nowSelectShopData.ChangeItemCost[0][0]);
            FGUIUtils.ShowItemIcon(window.m_icon1, FGUIUtils.GetItemIconId(nowSelectShopData.ChangeItemCost[0][0]), IconType.PropItem);
            FGUIUtils.ShowItemIcon(window.m_icon2, FGUIUtils.GetItemIconId(nowSelectShopData.ChangeItemCost[0][0]), IconType.PropItem);
            // Total price is unit cost times quantity; a unit cost of 20 with quantity 3 shows
            // "60".
            window.m_price.text = string.Format("{0}", nowSelectShopData.ChangeItemCost[0][1] * m_buyCount);
            window.m_ownCount.text = string.Format("{0}", ownCount);
        }
    }

    void openButtonClick()
    {
        if (nowSelectShopData != null)
        {
            if (nowSelectShopData.ItemType == 1)
            {
                // The request is sent only from the confirm callback, which reads
                // nowSelectShopData and m_buyCount when confirmed rather than when the dialog
                // opens.
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180045, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.activityProxy.ReqExchangeGemMiner(nowSelectShopData.shopId, m_buyCount);
                },
                null,
                 nowSelectShopData.ChangeItemCost[0][1] * m_buyCount,
                 FGUIUtils.GetItemName(nowSelectShopData.ChangeItemCost[0][0], false),
                 m_buyCount,
                 FGUIUtils.GetItemName(nowSelectShopData.ItemId[0][0], false),
                 FGUIUtils.GetItemName(nowSelectShopData.ItemId[0][0], false));
            }
            else
            {
                // Other item types use the same name-plus-short-description text as the list row.
                string ItemName = FGUIUtils.GetItemName(nowSelectShopData.ItemId[0][0], false) + FGUIUtils.FormatStringByLangID(nowSelectShopData.ShortItemDes);
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180044, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.activityProxy.ReqExchangeGemMiner(nowSelectShopData.shopId, m_buyCount);
                },
                null,
                 nowSelectShopData.ChangeItemCost[0][1] * m_buyCount,
                 FGUIUtils.GetItemName(nowSelectShopData.ChangeItemCost[0][0], false),
                 m_buyCount,
                 ItemName);
            }
        }
    }

    void closeButtonClick()
    {
        // Closing goes through WindowManager rather than calling Close directly.
        Singleton<WindowManager>.Instance.Close<LimitActivityGemDrawDrawShopWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
