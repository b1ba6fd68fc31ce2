/*
 * Runs an exchange shop page made of a virtual list of shop entries, a detail panel for the
 * selected entry and an amount stepper; the entries are read once from config. Each
 * AckLoverExchangeShopInfo update rebuilds the remaining counts per entry in shopInfoDic, resizes
 * the list and clicks the selected row again. That click sets nowSelectShopData and
 * _limitQuantity, then clamps m_buyCount through onChangedItem. Amount changes from the buttons or
 * the text field, and bag updates, all end in refreshItemDetail, which redraws the amount, the
 * total cost and the owned count. The exchange button sends the entry ID and m_buyCount.
 */
using UnityEngine;
using UI_LimitActivity;
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using ProtoVO;
using System;
using UniRx;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class LimitActivityQiXiExchangeView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityQiXiExchangeView m_view;
    private LimitActivityWindow m_LimitActivityWindow;
    private ActivityInfo m_activityInfo;
    private List<ConfigQixiShopVO> exchangeList;
    //当前选中的兑换物信息
    private ConfigQixiShopVO nowSelectShopData;

    //兑换物购买记录
    private Dictionary<int, int> shopInfoDic;

    //兑换物购买数量
    private int m_buyCount = 0;
    /// <summary>
    /// Cap on m_buyCount for limited entries. It holds the remaining count from shopInfoDic when
    /// the server has a record, else limitTotal. Unlimited entries leave it at -1, and the clamping
    /// code never reads it for them, using 99999 instead.
    /// </summary>
    private int _limitQuantity;
    //当前选定item索引
    private int nowSelectIndex = 0;
    //服务器协议
    private AckLoverExchangeShopInfo shopInfo;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        m_view = m_window.m_LimitActivityQiXiExchangeView;

        m_view.m_shopList.itemRenderer = shopListRenderer;
        m_view.m_shopList.SetVirtual();
        exchangeList = HotSingleton<ConfigQixiShopMgr>.Ins.getQiXiShopList();

        m_view.m_addBtn.onClick.Add(onClickAddItem);
        // Tap and long press both call the same handler, so every step goes through the same
        // clamping.
        FGUIUtils.LongPressAdd(m_view.m_addBtn, false, 0.5f, 0.02f, onClickAddItem);

        m_view.m_delBtn.onClick.Add(onClickDelItem);
        FGUIUtils.LongPressAdd(m_view.m_delBtn, false, 0.5f, 0.02f, onClickDelItem);

        // Edits to the amount field are parsed again and clamped by onChangedItem.
        m_view.m_count.onChanged.Add(onChangedItem);

        m_view.m_buyButton.onClick.Add(openButtonClick);
        m_view.m_icon1.onClick.Add(m_LimitActivityWindow.resourceIconClick);
        m_view.m_icon2.onClick.Add(m_LimitActivityWindow.resourceIconClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.AddEventListener<AckLoverExchangeShopInfo>(EventID.ACTIVITY_QIXISHOP_UPDATE, updateView);
        // A bag update only redraws the detail panel, so the owned count follows the bag.
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshItemDetail);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, refreshActivity);
        EventDispatcher.RemoveEventListener<AckLoverExchangeShopInfo>(EventID.ACTIVITY_QIXISHOP_UPDATE, updateView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshItemDetail);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Opening the page resets the selection to the first entry. The rows themselves wait for
        // the next shop update event.
        nowSelectIndex = 0;
        refreshActivity();
    }

    void refreshActivity()
    {
        if (!m_view.visible)
            return;
        m_activityInfo = ActivityModel.Ins.GetActivityByType(ActivityType.QiXiShop);
        if (m_activityInfo != null)
        {
            m_view.m_txt_time.SetVar("time", Utils.ReturnActivityTime(m_activityInfo.StartTime, m_activityInfo.EndTime, true)).FlushVars();
        }
    }

    void updateView(AckLoverExchangeShopInfo data)
    {
        if (!m_view.visible)
            return;
        shopInfo = data;
        if (shopInfo != null)
        {
            if (shopInfoDic == null)
                shopInfoDic = new Dictionary<int, int>();
            shopInfoDic.Clear();
            for (int i = 0; i < shopInfo.ShopInfo.Count; i++)
            {
                // Dictionary.Add throws on a repeated key, so this loop relies on each AttrKey
                // appearing once in the server list.
                shopInfoDic.Add(shopInfo.ShopInfo[i].AttrKey, shopInfo.ShopInfo[i].AttrValue);
            }
            m_view.m_shopList.numItems = exchangeList.Count;

            //默认选中第一项
            if (nowSelectIndex < exchangeList.Count)
            {
                //刷新选中项
                m_view.m_shopList.ScrollToView(nowSelectIndex);
                //刷新选中项详情
                int index = m_view.m_shopList.ItemIndexToChildIndex(nowSelectIndex);
                // Calling the row's onClick runs shopInfoClick, which recomputes _limitQuantity
                // from the new counts and clamps the amount again. ScrollToView comes first so the
                // virtual list has a child for that index. ItemIndexToChildIndex then maps the
                // data index to that child.
                m_view.m_shopList.GetChildAt(index).onClick.Call();
            }
            else
            {
                m_view.m_shopList.GetChildAt(0).onClick.Call();
            }
        }
    }

    void shopListRenderer(int index, GObject obj)
    {
        var item = obj as UI_LimitActivity.UI_qixiExchangeShopItem;
        var data = exchangeList[index];

        if (data != null)
        {
            item.m_itemName.text = FGUIUtils.GetItemName(data.itemId[0][0]);

            //限购类型
            item.m_typeCon.selectedIndex = data.limitType;
            //0-可购买--1-已售罄
            item.m_isOneBoyCon.selectedIndex = 0;
            //限购显示
            if (data.limitType != 0)
            {
                //显示限购次数
                if (shopInfoDic.ContainsKey(data.ID))
                {
                    //剩余可购买数量小于等于0显示已售罄
                    if (shopInfoDic[data.ID] <= 0)
                    {
                        item.m_isOneBoyCon.selectedIndex = 1;
                    }
                    // Shows remaining/total, for example 2/5. A remaining count of 0 or less marks
                    // the row sold out. An entry with no server record is also sold out and shows
                    // 0/total.
                    item.m_purchaseNum.SetVar("num", shopInfoDic[data.ID].ToString()).SetVar("num1", data.limitTotal.ToString()).FlushVars();
                }

                else
                {
                    item.m_isOneBoyCon.selectedIndex = 1;
                    item.m_purchaseNum.SetVar("num", "0").SetVar("num1", data.limitTotal.ToString()).FlushVars();
                }
            }
            //兑换物icon
            CommonConfigItemData itemData = new CommonConfigItemData().Creation(data.itemId[0][0], 0, data.itemId[0][1], 0, data.itemId[0][2], true, false);
            // Only the first cost entry is used: its item sets the cost icon and its second value
            // is the unit price.
            m_LimitActivityWindow.setItemData(item.m_item, itemData);
            //兑换消耗
            FGUIUtils.ShowItemIcon(item.m_resourceIcon, FGUIUtils.GetItemIconId(data.cost[0][0]), IconType.PropItem);
            item.m_resourceTitle.text = data.cost[0][1].ToString();

            // Stores the data index, not the child index, so shopInfoClick can look the entry up
            // in exchangeList.
            item.data = index;
            item.onClick.Add(shopInfoClick);
        }
    }

    void shopInfoClick(EventContext obj)
    {
        nowSelectIndex = (int)((GObject)obj.sender).data;
        nowSelectShopData = exchangeList[nowSelectIndex];
        if (nowSelectShopData != null)
        {
            //限购且有购买记录则取剩余可购买数量，否则取限购总数
            if (nowSelectShopData.limitTotal != -1 && shopInfoDic.ContainsKey(nowSelectShopData.ID))
            {
                _limitQuantity = shopInfoDic[nowSelectShopData.ID];
            }
            else
            {
                _limitQuantity = nowSelectShopData.limitTotal;
            }
            // Running the text handler again clamps the amount already in the field to the new
            // entry's limit instead of resetting it.
            onChangedItem();
        }
    }

    /// <summary>
    /// 增加兑换数量
    /// </summary>
    void onClickAddItem(EventContext context)
    {
        if (nowSelectShopData == null)
        {
            return;
        }
        //最大99999个
        if (m_buyCount == 99999)
            return;
        //不限购，只有上限99999
        if (nowSelectShopData.limitTotal == -1)
        {
            m_buyCount += 1;
        }
        //限购则按照东西来
        else
        {
            // A limited entry grows by one only while below _limitQuantity, so with a limit of 3
            // the count goes 2, 3, 3. Every entry has already stopped at 99999 before this branch.
            m_buyCount = m_buyCount < _limitQuantity ? ++m_buyCount : _limitQuantity;
        }
        refreshItemDetail();
    }

    /// <summary>
    /// 减少兑换数量
    /// </summary>
    void onClickDelItem(EventContext context)
    {
        if (nowSelectShopData == null)
        {
            return;
        }
        // The button never takes the amount below 1. An amount of 0, left when a limited entry has
        // nothing remaining, stays 0.
        if (m_buyCount == 1 || m_buyCount == 0)
            return;
        m_buyCount -= 1;
        refreshItemDetail();
    }

    /// <summary>
    /// 改变兑换数量
    /// </summary>
    void onChangedItem()
    {
        if (nowSelectShopData != null)
        {
            int inputCount;
            // Empty text counts as 1, unparsable text falls back to 1, and values below 1 are
            // raised to 1. Unlimited entries cap at 99999, so 123456 becomes 99999. Limited
            // entries cap at _limitQuantity, so with 0 remaining an input of 5 becomes 0.
            if (!int.TryParse(m_view.m_count.text != "" ? m_view.m_count.text : "1", out inputCount))
                inputCount = 1;
            m_buyCount = inputCount;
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

    /// <summary>
    /// 刷新商店兑换详细数据
    /// </summary>
    void refreshItemDetail()
    {
        if (nowSelectShopData != null)
        {
            m_view.m_count.text = m_buyCount.ToString();
            m_view.m_isOneBoyCon.selectedIndex = m_buyCount > 0 ? 0 : 1;
            long count = 0;
            count = BagModel.Ins.GetBagItemCount(nowSelectShopData.cost[0][0]);
            m_view.m_icon1.data = nowSelectShopData.cost[0][0];
            m_view.m_icon2.data = nowSelectShopData.cost[0][0];
            FGUIUtils.ShowItemIcon(m_view.m_icon1, FGUIUtils.GetItemIconId(nowSelectShopData.cost[0][0]), IconType.PropItem);
            FGUIUtils.ShowItemIcon(m_view.m_icon2, FGUIUtils.GetItemIconId(nowSelectShopData.cost[0][0]), IconType.PropItem);
            // Total cost is the unit cost times the amount: a cost of 20 with an amount of 3 shows
            // 60.
            m_view.m_price.text = string.Format("{0}", nowSelectShopData.cost[0][1] * m_buyCount);
            m_view.m_ownCount.text = string.Format("{0}", count);
        }
    }

    /// <summary>
    /// 兑换
    /// </summary>
    void openButtonClick()
    {
        if (nowSelectShopData != null)
        {
            // Sends the amount as clamped above, which is 0 when a limited entry has nothing
            // remaining.
            ProxyMgr.Ins.activityProxy.ReqExchangeLoverShop(nowSelectShopData.ID, m_buyCount);
        }
    }

    public override void Close()
    {
        base.Close();
    }
}
