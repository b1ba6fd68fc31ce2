/*
 * Runs an item exchange page inside the limit-activity window. A server shop-info message fills a
 * virtual list from the national-day shop config. Clicking a row selects it and works out a
 * purchase cap. The +/- buttons, their long presses and the count field all clamp m_buyCount, and
 * then refreshItemDetail redraws the count, cost icons, total price and amount owned. The buy
 * button sends the selected ID and count. nowSelectShopData, _limitQuantity and m_buyCount are
 * shared by all these handlers, which do nothing until a row has been selected.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using ILGame;
using ProtoVO;
using UI_LimitActivity;
using UnityEngine;
using BrinoVex;

public class LimitActivityGuoQingExchangeView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityGuoQingExchangeView m_view;
    private LimitActivityWindow m_LimitActivityWindow;

    private ActivityInfo m_activityInfo;
    private List<ConfigNationalDayShopVO> exchangeList;
    private ConfigNationalDayShopVO nowSelectShopData;
    /// <summary>
    /// Maps shop config ID to the AttrValue from the latest server shop-info message; the row
    /// renderer and row selection both read it.
    /// </summary>
    private Dictionary<int, int> shopInfoDic;

    private int m_buyCount;
    //当前拥有的额度
    private int _limitQuantity;
    /// <summary>
    /// Item index of the selected row, kept across server updates so the same row is selected
    /// again; Show resets it to 0.
    /// </summary>
    private int nowSelectIndex;
    private AckNationalDayShopInfo shopInfo;
    
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityGuoQingExchangeView;
        m_view.m_shopList.itemRenderer = shopListRenderer;
        // In a virtual list only visible rows have child objects, which is why updateView converts
        // item indices to child indices.
        m_view.m_shopList.SetVirtual();
        exchangeList = ConfigNationalDayShopMgr.Ins.getQiXiShopList();
        
        m_view.m_addBtn.onClick.Add(onClickAddItem);
        // Long press calls the same handler as a click, so both paths share its cap checks.
        FGUIUtils.LongPressAdd(m_view.m_addBtn,false, 0.5f , 0.02f , onClickAddItem );
        m_view.m_delBtn.onClick.Add(onClickDelItem);
        FGUIUtils.LongPressAdd(m_view.m_delBtn,false, 0.5f , 0.02f , onClickDelItem );
        // Typed edits to the count are clamped through the same method that row selection calls.
        m_view.m_count.onChanged.Add(onChangedItem);
        m_view.m_buyButton.onClick.Add(openButtonClick);
        m_view.m_icon1.onClick.Add(m_LimitActivityWindow.resourceIconClick);
        m_view.m_icon2.onClick.Add(m_LimitActivityWindow.resourceIconClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE , refreshActivity);
        EventDispatcher.AddEventListener<AckNationalDayShopInfo>(EventID.ACTIVITY_GUOQINGSHOP_UPDATE , updateView);
        EventDispatcher.AddEventListener(EventID.BagList_Update , refreshItemDetail);
    }
    
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE , refreshActivity);
        EventDispatcher.RemoveEventListener<AckNationalDayShopInfo>(EventID.ACTIVITY_GUOQINGSHOP_UPDATE , updateView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update , refreshItemDetail);
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        nowSelectIndex = 0;
        // Only the activity time is refreshed here; the shop list fills when the
        // ACTIVITY_GUOQINGSHOP_UPDATE message arrives.
        refreshActivity();
    }
    
    
    private void refreshActivity()
    {
        // Events that arrive while the page is hidden are ignored.
        if(!m_view.visible)
            return;
        
        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.GuoQingShop);
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
        }
    }
    
    private void updateView(AckNationalDayShopInfo data)
    {
        if(!m_view.visible)
            return;

        shopInfo = data;
        if (shopInfo != null)
        {
            // Created on first use and cleared on each message, so no entries from an earlier
            // message remain; a duplicate AttrKey within one message would make Dictionary.Add
            // throw.
            shopInfoDic ??= new Dictionary<int, int>();
            shopInfoDic.Clear();
            for (int i = 0; i < shopInfo.ShopInfo.Count; i++)
            {
                shopInfoDic.Add(shopInfo.ShopInfo[i].AttrKey , shopInfo.ShopInfo[i].AttrValue);
            }
            m_view.m_shopList.numItems = exchangeList.Count;
            // The row is selected again by simulating a click, so shopInfoClick recomputes
            // _limitQuantity from the fresh data. ScrollToView runs first so the row has a child,
            // and the item index is mapped to a child index because the virtual list reuses
            // children.
            if (nowSelectIndex < exchangeList.Count)
            {
                m_view.m_shopList.ScrollToView(nowSelectIndex);
                var index = m_view.m_shopList.ItemIndexToChildIndex(nowSelectIndex);
                m_view.m_shopList.GetChildAt(index).onClick.Call();            
            }
            else
            {
                // If the stored index is past the end, the first child is clicked instead.
                m_view.m_shopList.GetChildAt(0).onClick.Call();
            }
        }
    }
    
    private void shopListRenderer(int index, GObject obj)
    {
        var shopItem = obj as UI_LimitActivity.UI_qixiExchangeShopItem;
        var shopData = exchangeList[index];
        if (shopData != null)
        {
            shopItem.m_itemName.text = FGUIUtils.GetItemName(shopData.itemId[0][0]);
            //限购类型---没有限购
            shopItem.m_typeCon.selectedIndex = shopData.limitType;
            // Only rows with a non-zero limit type show the counter, which uses "0" when the
            // server sent no entry for this ID.
            if (shopData.limitType != 0)
            {
                if (shopInfoDic.ContainsKey(shopData.ID))
                {
                    shopItem.m_purchaseNum.SetVar("num" , shopInfoDic[shopData.ID].ToString()).SetVar("num1" , shopData.limitTotal.ToString()).FlushVars();
                }
                else
                {
                    shopItem.m_purchaseNum.SetVar("num" , "0").SetVar("num1" , shopData.limitTotal.ToString()).FlushVars();
                }
            }
            // Each row uses only the first entry of itemId (its first three fields) and the first
            // entry of cost (item ID and amount).
            var commonItemData = new CommonConfigItemData().Creation(shopData.itemId[0][0], 0,
                shopData.itemId[0][1], 0, shopData.itemId[0][2], true, false);
            m_LimitActivityWindow.setItemData(shopItem.m_item, commonItemData );
            //价格
            FGUIUtils.ShowItemIcon(shopItem.m_resourceIcon,
                FGUIUtils.GetItemIconId(shopData.cost[0][0]), IconType.PropItem);
            shopItem.m_resourceTitle.text = shopData.cost[0][1].ToString();
                
            // The row index is stored on the component so shopInfoClick can look up exchangeList.
            shopItem.data = index;
            shopItem.onClick.Add(shopInfoClick);
        }
    }
    
    private void shopInfoClick(EventContext obj)
    {
        nowSelectIndex = (int)((GObject)obj.sender).data;
        nowSelectShopData = exchangeList[nowSelectIndex];
        if (nowSelectShopData != null)
        {
            // limitTotal -1 marks an unlimited row. For such a row, or when the server has no
            // entry for the ID, the cap is limitTotal itself. Example: limitTotal 5 with a server
            // value of 2 gives _limitQuantity 2.
            if (nowSelectShopData.limitTotal != -1 && shopInfoDic.ContainsKey(nowSelectShopData.ID))
            {
                _limitQuantity = shopInfoDic[nowSelectShopData.ID];
            }
            else
            {
                _limitQuantity = nowSelectShopData.limitTotal;
            }
            // Clamps the current contents of the count field against the new row's cap.
            onChangedItem(); 
        }
    }

    //道具数量 +
    private void onClickAddItem(EventContext context)
    {
        if (nowSelectShopData == null)
            return;
        // 99999 is the ceiling for unlimited rows, the same one onChangedItem applies.
        if (m_buyCount == 99999)
            return;

        //限时活动，无限购
        if (nowSelectShopData.limitTotal == -1)
        {
            m_buyCount++;
        }
        else
        {
            // Example: _limitQuantity 3 with m_buyCount 3 stays at 3; with _limitQuantity 0 the
            // count becomes 0.
            m_buyCount = m_buyCount < _limitQuantity ? m_buyCount + 1 : _limitQuantity;
        }

        refreshItemDetail();
    }

    //道具数量 -
    private void onClickDelItem(EventContext context)
    {
        if (nowSelectShopData == null)
            return;

        // This button never takes the count below 1; the count is 0 only when the cap is 0.
        if (m_buyCount == 1 || m_buyCount == 0)
        {
            return;
        }
        m_buyCount--;
        refreshItemDetail();
    }
    
    private void onChangedItem()
    {
        if (nowSelectShopData != null)
        {
            // Empty, non-numeric or overflowing input is read as 1.
            m_buyCount = int.TryParse(m_view.m_count.text, out int parsed) ? parsed : 1;
            // The floor of 1 is applied before the cap, so a cap of 0 still ends at 0. Example:
            // "150" with _limitQuantity 20 gives 20, and "-3" gives 1.
            m_buyCount = m_buyCount < 1 ? 1 : m_buyCount;
            
            if (nowSelectShopData.limitTotal == -1)
            {
                m_buyCount = m_buyCount > 99999 ? 99999 : m_buyCount;
            }
            else
            {
                m_buyCount = m_buyCount >= _limitQuantity ? _limitQuantity : m_buyCount;
            }

            refreshItemDetail();
        }
    }
    private void refreshItemDetail()
    {
        if (nowSelectShopData != null)
        {
            // Writes the clamped count back, so the field shows the normalized value.
            m_view.m_count.text = m_buyCount.ToString();
            long itemCount = 0;
            itemCount = BagModel.Ins.GetBagItemCount(nowSelectShopData.cost[0][0]);
            // Both icons carry the cost item ID as data for the window's resourceIconClick
            // handler.
            m_view.m_icon1.data = nowSelectShopData.cost[0][0];
            m_view.m_icon2.data = nowSelectShopData.cost[0][0];
            FGUIUtils.ShowItemIcon(m_view.m_icon1, FGUIUtils.GetItemIconId( nowSelectShopData.cost[0][0]) , IconType.PropItem);
            FGUIUtils.ShowItemIcon(m_view.m_icon2, FGUIUtils.GetItemIconId( nowSelectShopData.cost[0][0]) , IconType.PropItem);
            // Total is unit cost × count; for example, cost 25 and count 4 shows 100.
            m_view.m_price.text = $"{nowSelectShopData.cost[0][1] * m_buyCount}";

            m_view.m_ownCount.text = $"{itemCount}";
        }
    }
    
    private void openButtonClick()
    {
        if (nowSelectShopData != null)
        {
            // Sends only the ID and the clamped count; this method checks nothing else.
            ProxyMgr.Ins.activityProxy.ReqNationalDayShop(nowSelectShopData.ID , m_buyCount);    
        }
    }
    
    public override void Close()
    {
        base.Close();
    }
}
