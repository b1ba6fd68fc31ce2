/*
 * Fills the new discount shop tab from creation-store config and server shop item state. Show,
 * only when called with non-null data, loads the discount list, clears the cached NewDiscountShop
 * items, requests them from the server and refreshes the countdown for activity 40. The
 * ShopItemUpdate event then calls UpdateView, which copies the shop items and sets the list size.
 * quotaGiftListRenderer draws each entry from config plus its remaining purchase count. Buy clicks
 * send a limited-discount purchase carrying the entry's id and pay id.
 */
#pragma warning disable 0618
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using UI_LimitActivity;
using UnityEngine;
using BrinoVex;

public class LimitActivityNewDiscountShop : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityQuotaGiftNewView limitActivityQuotaGiftView; //折扣vip
    private LimitActivityWindow m_LimitActivityWindow;
    private List<ConfigCreationStoreVO> disCountShopsList; //vip列表
    private List<ShopItem> shopItemList; //限购列表
    private ActivityInfo activityInfo;
    private ConfigCreationStoreVO _discountShopsVo;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        limitActivityQuotaGiftView = m_window.m_LimitActivityNewDiscountShop;
        limitActivityQuotaGiftView.m_quotaGiftList.itemRenderer = quotaGiftListRenderer;
    }

    //折扣vip列表渲染  
    void quotaGiftListRenderer(int index, GObject obj)
    {
        // Rows at or past the end of disCountShopsList are left untouched.
        UI_quotaGiftButton button = obj as UI_quotaGiftButton;
        if (index < disCountShopsList.Count)
        {
            button.m_ctrl_type.selectedIndex = 1;
            ConfigCreationStoreVO vo = disCountShopsList[index];
            if (vo != null)
            {
                ConfigPayVO configPayVO = HotSingleton<ConfigPayMgr>.Ins.getVO(vo.payID);

                //原价*折扣等于实际花费的钱，实际花费的钱除以折扣再乘以100等于原价
                string strDiscount = vo.discount.Trim('%');
                float disCount = 0;
                float.TryParse(strDiscount, out disCount);
                float payMoney = 0f;
                float.TryParse(configPayVO.dollar, out payMoney);
                float currentPrice = payMoney;
                // Recovers the pre-discount price: dollar 4.99 at discount 50 gives 4.99 / 50 *
                // 100 = 9.98, shown as "10.0". With a discount of 0 the paid price is used
                // unchanged.
                if (disCount>0)
                {
                    currentPrice = payMoney / disCount * 100f;
                }
                button.m_originalCostText.SetVar("num", vo.originalCost).FlushVars();
                // For foreign or area builds this replaces the originalCost text just set with the
                // computed price, prefixed by GameConfig.GAME_PAY_COIN.
                if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                {
                    button.m_originalCostText.text =
                        string.Format(FGUIUtils.GetStringByLangID(10036, true),GameConfig.GAME_PAY_COIN+ currentPrice.ToString("0.0"));
                }
                button.m_discountText.SetVar("num", vo.discount).FlushVars();
                // Sets the rmb amount first, then hands the text to FGUIUtils.ConvertPayCoin with
                // the price looked up by payID.
                button.m_priceText.SetVar("num", configPayVO.rmb.ToString()).FlushVars();
                FGUIUtils.ConvertPayCoin(button.m_priceText, HotSingleton<ConfigPayMgr>.Ins.getPayPriceByDollar(vo.payID));
                // Only the first reward triple is displayed as the item.
                CommonConfigItemData itemData = new CommonConfigItemData().Creation(vo.reward[0][0], 0, vo.reward[0][1], 0, vo.reward[0][2], true);    //道具
                m_LimitActivityWindow.setItemData(button.m_item, itemData, null);

                int num = getShopItemNum(vo.id);
                int limitCount = 0;
                // -1 means the server list has no entry for this id, so the full limitTotal counts
                // as remaining. E.g. 2 remaining of limitTotal 5 reads "2/5".
                if (num == -1)
                {
                    limitCount = vo.limitTotal;
                }
                else
                {
                    limitCount = num;
                }
                // The title text id depends on vo.type: one for 1, one for 2, and one for any
                // other value.
                if (vo.type == 1)
                {
                    button.m_getButton.title = FGUIUtils.FormatStringByLangID(730178, new object[]{ string.Format("{0}/{1}",limitCount,vo.limitTotal)});
                }
                else if (vo.type == 2)
                {
                    button.m_getButton.title = FGUIUtils.FormatStringByLangID(730177, new object[]{string.Format("{0}/{1}",limitCount,vo.limitTotal)});
                }
                else
                {
                    button.m_getButton.title = FGUIUtils.FormatStringByLangID(730179, new object[] { string.Format("{0}/{1}",limitCount,vo.limitTotal) });
                } 
                // The buy button is disabled once no purchases remain.
                if (limitCount<=0)
                {
                    button.m_getButton.enabled = false;
                }
                else
                {
                    button.m_getButton.enabled =true;
                }
                // The config rides on the button so getButtonClick can read it back.
                button.m_getButton.data = vo;
                button.m_getButton.onClick.Add(getButtonClick);
            }
        }
    }
    //购买点击
    void getButtonClick(EventContext obj)
    {
        ConfigCreationStoreVO VO = obj.sender.data as ConfigCreationStoreVO;
        HotSingleton<ProxyMgr>.Ins.storeProxy.ReqBuyLimitDiscount(22, VO.id,VO.payID);        
    }
    // 更新折扣vip界面
    public void UpdateView(bool refresh)
    {
        if (!isOpen )
            return;
        // Does nothing until Show has loaded disCountShopsList. Setting numItems re-runs the
        // renderer for the rows.
        if (disCountShopsList != null)
        {
            shopItemList = HotSingleton<StoreModel>.Ins.GetShopItems(ShopType.NewDiscountShop);
            limitActivityQuotaGiftView.m_quotaGiftList.numItems = disCountShopsList.Count;
        }
    }

    //获取当天某个礼包的剩余次数
    int getShopItemNum(int id)
    {
        if (shopItemList != null)
        {
            // Linear search by ConfigId; the first match wins.
            for (int i = 0; i < shopItemList.Count; i++)
            {
                if (id == shopItemList[i].ConfigId)
                {
                    return shopItemList[i].RemainBuyCount;
                }
            }
        }
        return -1;
    }

    // 添加监听
    public override void AddListener()
    {
        base.AddListener();
        //消息
        EventDispatcher.AddEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateTimeText);
    }

    // 移除监听
    public override void RemoveListener()
    {
        base.RemoveListener();
        //消息
        EventDispatcher.RemoveEventListener<bool>(EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateTimeText);
    }

    // 更新倒计时
    private void UpdateTimeText()
    {
        if (!isOpen)
            return;
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(40);

        // Also stops while _discountShopsVo holds a value.
        if (activityInfo == null || _discountShopsVo != null)
            return;

        Utils.DateItem dateTime = new Utils.DateItem(0, 0,0,0);
        // Splits NowRemainTime into day, hour, minute and second parts. Only day and hour are
        // shown, two digits each.
        dateTime = Utils.TimeDayHourMinuteSec(activityInfo.NowRemainTime, dateTime);
        limitActivityQuotaGiftView.m_txt_time.SetVar("day",dateTime.day.ToString("00")).SetVar("hour", dateTime.hour.ToString("00")).FlushVars();
    }

    // 打开界面
    public override void Show(params object[] data)
    {
        base.Show(data);
        // With null data nothing is loaded or requested.
        if (data!=null)
        {
            disCountShopsList = HotSingleton<ConfigCreationStoreMgr>.Ins.getDisCountShopsList();
            // Clearing first drops counts kept from any earlier opening before the new request is
            // sent.
            HotSingleton<StoreModel>.Ins.ClearShop(ShopType.NewDiscountShop);
            HotSingleton<ProxyMgr>.Ins.storeProxy.ReqShopItemList((int)ShopType.NewDiscountShop);
            UpdateTimeText();
            limitActivityQuotaGiftView.m_ctrl_type.selectedIndex = 0;               
        }
    }
    // 关闭界面
    public override void Close()
    {
        base.Close();
    }
}
