/*
 * Shows a purchase-limited discount gift list whose remaining counts come from the server. Show
 * loads the discount shop configs, clears the cached shop state and requests that shop's items.
 * The reply arrives as a ShopItemUpdate event; UpdateView then caches the player's shop items and
 * sets numItems, so quotaGiftListRenderer redraws every entry. Each entry's button sends a
 * purchase request with its shop ID and pay ID. A separate ACTIVITY_COMMON_UPDATE listener
 * refreshes the remaining-time text.
 */
using ILGame;
using BrinoVex;
using FairyGUI;
using System.Collections.Generic;

public class LimitActivityQuotaGiftNewView : UIViewBase
{
    private UI_LimitActivity.UI_LimitActivityWindow m_window;
    private UI_LimitActivity.UI_LimitActivityQuotaGiftNewView limitActivityQuotaGiftView;
    private LimitActivityWindow m_LimitActivityWindow;
    List<ConfigNaturalDayShopVO> disCountShopsList;
    List<ShopItem> shopItemList; //玩家的商城购买数据
    ActivityInfo activityInfo;
    ConfigNaturalDayShopVO _discountShopsVo; //界面需要显示的数据VO
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        limitActivityQuotaGiftView = m_window.m_LimitActivityQuotaGiftNewView;

        limitActivityQuotaGiftView.m_quotaGiftList.itemRenderer = quotaGiftListRenderer;

    }

    private void quotaGiftListRenderer(int index, GObject obj)
    {
        UI_LimitActivity.UI_quotaGiftButton btn = obj as UI_LimitActivity.UI_quotaGiftButton;
        if (index < disCountShopsList.Count)
        {
            btn.m_ctrl_type.selectedIndex = 1;
            ConfigNaturalDayShopVO disCountShops = disCountShopsList[index];

            if (disCountShops != null)
            {
                ConfigPayVO payVo = ConfigPayMgr.Ins.getVO(disCountShops.payID);
                btn.m_discountText.SetVar("num", disCountShops.discount).FlushVars();
                // When this service check passes, both prices display at ten times their
                // configured value with price style 1; for example, rmb 6 shows 60. originalCost
                // is parsed as an int on this branch, so a non-numeric value throws.
                if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
                {
                    btn.m_ctrl_price_type.selectedIndex = 1;
                    btn.m_priceText.SetVar("num", (payVo.rmb * 10).ToString()).FlushVars();
                    btn.m_originalCostText.SetVar("num", (int.Parse(disCountShops.originalCost) * 10).ToString()).FlushVars();
                }
                else
                {
                    btn.m_originalCostText.SetVar("num", disCountShops.originalCost).FlushVars();
                    // Foreign or area setups replace the original cost with a language-string
                    // format of the currency prefix plus originalCostDollar. ConvertPayCoin then
                    // rewrites the price text from the dollar price.
                    if (SDKManager.Ins.IsForeignOrArea())
                    {
                        btn.m_originalCostText.text = string.Format(FGUIUtils.GetStringByLangID(10036, true), GameConfig.GAME_PAY_COIN + disCountShops.originalCostDollar);
                    }
                    btn.m_ctrl_price_type.selectedIndex = 0;
                    btn.m_priceText.SetVar("num", payVo.rmb.ToString()).FlushVars();
                    FGUIUtils.ConvertPayCoin(btn.m_priceText, ConfigPayMgr.Ins.getPayPriceByDollar(disCountShops.payID));
                }
                CommonConfigItemData item = new CommonConfigItemData().Creation(disCountShops.reward[0][0], 0, disCountShops.reward[0][1], 0, disCountShops.reward[0][2], true);
                m_LimitActivityWindow.setItemData(btn.m_item, item);
                // A result of -1 means the server list has no entry for this shop ID, and it is
                // shown as the full limit, such as 3/3. Otherwise the remaining count is shown,
                // such as 1/3.
                int itemNum = getShopItemNum(disCountShops.id);
                int num = 0;
                if (itemNum == -1)
                {
                    num = disCountShops.limitTotal;
                }
                else
                {
                    num = itemNum;
                }
                // type chooses which language string frames the remaining/limit text. Any type
                // other than 1 or 2 uses 730179.
                if (disCountShops.type == 1)
                {
                    btn.m_getButton.title = FGUIUtils.FormatStringByLangID(730178, new object[] { num + "/" + disCountShops.limitTotal + "" });
                }
                else if (disCountShops.type == 2)
                {
                    btn.m_getButton.title = FGUIUtils.FormatStringByLangID(730177, new object[] { num + "/" + disCountShops.limitTotal + "" });
                }
                else
                {
                    btn.m_getButton.title = FGUIUtils.FormatStringByLangID(730179, new object[] { num + "/" + disCountShops.limitTotal + "" });
                }
                // A remaining count of zero or less disables buying.
                if (num <= 0)
                {
                    btn.m_getButton.enabled = false;
                }
                else
                {
                    btn.m_getButton.enabled = true;
                }
                btn.m_getButton.data = disCountShops;
                btn.m_getButton.onClick.Add(getButtonClick);
            }
        }
    }

    private void getButtonClick(EventContext obj)
    {
        ConfigNaturalDayShopVO shopsVO = obj.sender.data as ConfigNaturalDayShopVO;
        ProxyMgr.Ins.storeProxy.ReqBuyLimitDiscount(21, shopsVO.id, shopsVO.payID);
    }

    /// <summary>
    /// The refresh flag is not used. Nothing renders until Show has loaded disCountShopsList.
    /// </summary>
    public void UpdateView(bool refresh)
    {
        if (!isOpen)
        {
            return;
        }
        if (disCountShopsList != null)
        {
            shopItemList = StoreModel.Ins.GetShopItems(ShopType.QuotaNewGiftShop);
            limitActivityQuotaGiftView.m_quotaGiftList.numItems = disCountShopsList.Count;
        }
    }

    //查看商店中的每个商品是不是玩家已购买过的
    private int getShopItemNum(int id)
    {
        // Searches linearly by ConfigId and returns the first match's RemainBuyCount. It returns
        // -1 when the list hasn't loaded yet or lacks the ID.
        if (shopItemList != null)
        {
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
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateTimeText); ;
    }
    private void UpdateTimeText()
    {
        if (!isOpen)
        {
            return;
        }
        // Activity 37 supplies the remaining time. The text stays unchanged if that activity is
        // missing or _discountShopsVo is set.
        activityInfo = ActivityModel.Ins.GetActivityById(37);
        if (activityInfo == null || _discountShopsVo != null)
        {
            return;
        }
        Utils.DateItem time = new Utils.DateItem(0, 0, 0, 0); 
        // Splits NowRemainTime into days and hours, each padded to two digits; for example, 5 days
        // 7 hours shows 05 and 07.
        time = Utils.TimeDayHourMinuteSec(activityInfo.NowRemainTime, time);
        limitActivityQuotaGiftView.m_txt_time.SetVar("day", time.day.ToString("00")).SetVar("hour", time.hour.ToString("00")).FlushVars();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Only a non-null data argument reloads the configs and requests the shop list. The list
        // itself is drawn when the ShopItemUpdate reply reaches UpdateView.
        if (data != null)
        {
            disCountShopsList = ConfigNaturalDayShopMgr.Ins.getDisCountShopsList();
            StoreModel.Ins.ClearShop(ShopType.QuotaNewGiftShop);
            ProxyMgr.Ins.storeProxy.ReqShopItemList((int)ShopType.QuotaNewGiftShop);
            UpdateTimeText();
            limitActivityQuotaGiftView.m_ctrl_type.selectedIndex = 0;
        }
    }
    public override void Close()
    {
        base.Close();

    }


}
