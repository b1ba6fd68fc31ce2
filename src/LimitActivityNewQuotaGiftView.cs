/*
 * Shows discount gift packs for the current type tab, each with its remaining purchase count and a
 * buy button, plus a day and hour countdown. Init wires the two list renderers and sizes the tab
 * list. Show clears the cached shop items, asks the server for them, starts the countdown and
 * clicks the first tab. TypeClick stores the tab's item type in _itemType, and UpdateView uses it
 * to reload the configs and set the row count, which renders every row. The ShopItemUpdate event
 * reruns UpdateView with server counts, and a one-second timer counts timeCount down until Close
 * stops it.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Zero;
using BrinoVex;
using UI_Activitys;
using UI_Public;
using ILGame;
using UnityEngine;

public class LimitActivityNewQuotaGiftView : UIViewBase
{
    UI_LimitActivitiesWindow m_window;
    UI_LimitActivityNewQuotaGiftView limitActivityQuotaGiftView;
    LimitActivitiesWindow m_LimitActivityWindow;
    List<ConfigDiscountNewShopsVO> disCountShopsList;
    List<ShopItem> shopItemList;
    ActivityInfo activityInfo;
    ConfigDiscountNewShopsVO _discountShopsVo;
    int _itemType;
    int selectDay = 1;

    /// <summary>
    /// Seconds left on the countdown: -1 until UpdateTimeText first sets it, then lowered by one
    /// each tick and held at 0.
    /// </summary>
    public int timeCount = -1;

    Zero.FixedTimer m_timer;
    Utils.DateItem _dateItem;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivitiesWindow>();
        m_window = getUiWindow<UI_LimitActivitiesWindow>();
        limitActivityQuotaGiftView = m_window.m_LimitActivityNewQuotaGiftView;
        limitActivityQuotaGiftView.m_quotaGiftList.itemRenderer = quotaGiftListRenderer;
        limitActivityQuotaGiftView.m_typeList.itemRenderer = TypeRender;
        // The tab count comes from the same getAllShop list that TypeRender indexes, so tab index
        // i always matches config entry i.
        limitActivityQuotaGiftView.m_typeList.numItems = HotSingleton<ConfigDiscountNewShopsMgr>.Ins.getAllShop().Count;
    }

    void quotaGiftListRenderer(int index, GObject obj)
    {
        UI_newQuotaGiftButton item = obj as UI_newQuotaGiftButton;
        if (index < disCountShopsList.Count)
        {
            ConfigDiscountNewShopsVO data = disCountShopsList[index];
            if (data != null)
            {
                ConfigPayVO configPayVO = HotSingleton<ConfigPayMgr>.Ins.getVO(data.payID);
                // Trim removes '%' only at the ends, so "20%" parses to 20; if a TryParse fails,
                // its value stays 0.
                string discountStr = data.discount.Trim(new char[] { '%' });
                float result = 0f;
                float.TryParse(discountStr, out result);
                float result2 = 0f;
                float.TryParse(configPayVO.dollar, out result2);

                item.m_originalCostText.SetVar("num", data.originalCost).FlushVars();
                // In foreign or area mode this replaces the text set just above with a dollar
                // price built from originalCostDollar.
                if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                {
                    item.m_originalCostText.text = string.Format(FGUIUtils.GetStringByLangID(10036), GameConfig.GAME_PAY_COIN + data.originalCostDollar);
                }

                // Under the alternate price mode the original cost is shown times ten, so "6"
                // becomes "60", and the row's price controller moves to index 1; originalCost must
                // parse as a float here.
                if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
                {
                    item.m_originalCostText.SetVar("num", (float.Parse(data.originalCost) * 10).ToString()).FlushVars();
                    item.m_ctrl_price_type.selectedIndex = 1;
                }
                else
                {
                    item.m_ctrl_price_type.selectedIndex = 0;
                }

                item.m_discountText.SetVar("num", data.discount).FlushVars();
                // Only the first reward entry is shown: its first element is the item config id
                // for the name, and its three elements fill the item slot.
                ConfigItemVO configItemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(data.reward[0][0]);
                item.m_nameText.text = FGUIUtils.GetStringByLangID(configItemVO.name);
                CommonConfigItemData data2 = new CommonConfigItemData().Creation(data.reward[0][0], 0, data.reward[0][1], 0, data.reward[0][2], true);
                m_LimitActivityWindow.setItemData(item.m_item, data2);
                // -1 means no server entry for this id, either because the list is missing or the
                // id is not in it, so the row falls back to the full allowance: limitTotal 3 shows
                // "3/3".
                int shopItemNum = getShopItemNum(data.id);
                int remainCount;
                if (shopItemNum == -1)
                {
                    remainCount = data.limitTotal;
                }
                else
                {
                    remainCount = shopItemNum;
                }

                // The button shows the rmb price plus a localized suffix, and foreign or area mode
                // then replaces it with the coin and dollar price.
                item.m_getButton.title = configPayVO.rmb.ToString() + FGUIUtils.GetStringByLangID(520490);
                if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                {
                    item.m_getButton.title = GameConfig.GAME_PAY_COIN + configPayVO.dollar;
                }

                // The button's alternate price mode shows rmb times ten in txt_price_tk, so 6
                // shows 60.
                if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
                {
                    item.m_getButton.GetController("ctrl_price_type").selectedIndex = 1;
                    item.m_getButton.GetChild("txt_price_tk").text = (configPayVO.rmb * 10).ToString();
                }
                else
                {
                    item.m_getButton.GetController("ctrl_price_type").selectedIndex = 0;
                }

                // data.type picks one of three text templates (1, 2, anything else), and each gets
                // the same "remaining/total" string.
                if (data.type == 1)
                {
                    item.m_descText.text = FGUIUtils.FormatStringByLangID(730178, new object[]
                    {
                        $"{remainCount}/{data.limitTotal}"
                    });
                }
                else if (data.type == 2)
                {
                    item.m_descText.text = FGUIUtils.FormatStringByLangID(730177, new object[]
                    {
                        $"{remainCount}/{data.limitTotal}"
                    });
                }
                else
                {
                    item.m_descText.text = FGUIUtils.FormatStringByLangID(730179, new object[]
                    {
                        $"{remainCount}/{data.limitTotal}"
                    });
                }

                // A limit of zero or less replaces the count text with a single fixed string,
                // whatever the type.
                if (data.limitTotal <= 0)
                {
                    item.m_descText.text = FGUIUtils.GetStringByLangID(73082);
                }

                // The button is disabled only when a positive limit is used up: limitTotal 5 with
                // 0 left disables it, but limitTotal 0 stays enabled.
                if (remainCount <= 0 && data.limitTotal > 0)
                {
                    item.m_getButton.enabled = false;
                }
                else
                {
                    item.m_getButton.enabled = true;
                }

                // The row's config rides on the button so getButtonClick can read which pack was
                // clicked.
                item.m_getButton.data = data;
                item.m_getButton.onClick.Add(getButtonClick);
            }
        }
    }

    void getButtonClick(EventContext obj)
    {
        ConfigDiscountNewShopsVO configDiscountNewShopsVO = (obj.sender as GButton).data as ConfigDiscountNewShopsVO;
        HotSingleton<ProxyMgr>.Ins.storeProxy.ReqBuyLimitDiscount(24, configDiscountNewShopsVO.id, configDiscountNewShopsVO.payID);
    }

    /// <summary>
    /// The bool only matches the ShopItemUpdate event signature, and the body never reads it.
    /// </summary>
    public void UpdateView(bool refresh)
    {
        if (!isOpen)
        {
            return;
        }

        // The list is reloaded for the current _itemType; if it comes back null, the rows already
        // shown stay as they are.
        disCountShopsList = HotSingleton<ConfigDiscountNewShopsMgr>.Ins.getShopByItemType(_itemType);
        if (disCountShopsList == null)
        {
            return;
        }

        // This stays empty until the server's list arrives after Show's request, and until then
        // every row shows its full limit.
        shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.LimitActivityNewQuotaGift, 0);
        // Setting numItems calls quotaGiftListRenderer once for each row.
        limitActivityQuotaGiftView.m_quotaGiftList.numItems = disCountShopsList.Count;
    }

    /// <summary>
    /// Returns the first matching entry's remaining count, or -1 when there is no list or no match.
    /// </summary>
    int getShopItemNum(int id)
    {
        if (shopItemList == null)
        {
            return -1;
        }

        for (int i = 0; i < shopItemList.Count; i++)
        {
            if (id == shopItemList[i].ConfigId)
            {
                return shopItemList[i].RemainBuyCount;
            }
        }
        return -1;
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateTimeText);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateTimeText);
    }

    void UpdateTimeText()
    {
        if (!isOpen)
        {
            return;
        }

        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(69);
        // The countdown is set only when the activity exists and _discountShopsVo is null.
        if (activityInfo == null || _discountShopsVo != null)
        {
            return;
        }

        Utils.DateItem dateItem = new Utils.DateItem(0, 0, 0, 0);
        dateItem = Utils.TimeDayHourMinuteSec(activityInfo.NowRemainTime, dateItem);
        timeCount = activityInfo.NowRemainTime;
        // Day and hour are padded to two digits, so 5 becomes "05".
        limitActivityQuotaGiftView.m_txt_time.SetVar("day", dateItem.day.ToString("00")).SetVar("hour", dateItem.hour.ToString("00")).FlushVars();
        // SetTimer starts a timer only once, so later updates reset timeCount but keep the running
        // timer.
        SetTimer();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Calling Show with no arguments passes an empty array, not null, so only an explicit null
        // skips loading.
        if (data == null)
        {
            return;
        }

        disCountShopsList = HotSingleton<ConfigDiscountNewShopsMgr>.Ins.getShopByItemType(_itemType);
        // The cache is cleared before the request so old counts are not shown while the reply is
        // pending.
        HotSingleton<StoreModel>.Ins.ClearShop(ShopType.LimitActivityNewQuotaGift);
        HotSingleton<ProxyMgr>.Ins.storeProxy.ReqShopItemList((int)ShopType.LimitActivityNewQuotaGift);
        UpdateTimeText();
        limitActivityQuotaGiftView.m_ctrl_type.selectedIndex = 0;
        // Clicking the first tab sets _itemType and renders its list; with no tabs, _itemType
        // keeps its last value.
        if (limitActivityQuotaGiftView.m_typeList.numChildren > 0)
        {
            limitActivityQuotaGiftView.m_typeList.GetChildAt(0).onClick.Call();
        }
    }

    public override void Close()
    {
        clearTimer();
        base.Close();
    }

    void TypeRender(int index, GObject item)
    {
        UI_TreeNewItem1 treeNewItem = item as UI_TreeNewItem1;
        bool value = false;
        treeNewItem.enabled = true;
        // treeNewItem.data holds the item type, so a tab click sends itemType to TypeClick.
        ConfigDiscountNewShopsVO configDiscountNewShopsVO = HotSingleton<ConfigDiscountNewShopsMgr>.Ins.getAllShop()[index];
        treeNewItem.data = configDiscountNewShopsVO.itemType;
        item.text = FGUIUtils.GetStringByLangID(configDiscountNewShopsVO.itemTypeDes);
        treeNewItem.m_redpoint.visible = value;
        treeNewItem.onClick.Add(TypeClick);
    }

    void TypeClick(EventContext context)
    {
        _itemType = Convert.ToInt32((context.sender as GObject).data);
        Zero.Log.Zero2($"点击了{_itemType}");
        UpdateView(true);
    }

    void SetTimer()
    {
        if (m_timer == null)
        {
            _dateItem = new Utils.DateItem(0, 0, 0, 0);
            // Fires every second starting at once, and TimeOutCallBack does the decrement.
            m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack);
        }
    }

    void TimeOutCallBack(Zero.FixedTimer obj)
    {
        // The count stops at zero: 1 goes to 0 and then stays 0 on every later tick.
        timeCount--;
        if (timeCount <= 0)
        {
            timeCount = 0;
        }

        _dateItem = Utils.TimeDayHourMinuteSec(timeCount, _dateItem);
        limitActivityQuotaGiftView.m_txt_time.SetVar("day", _dateItem.day.ToString("00")).SetVar("hour", _dateItem.hour.ToString("00")).FlushVars();
    }

    void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
}
