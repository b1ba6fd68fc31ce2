/*
 * Shows a list of limited-quantity gift packs in one of two modes and sends a purchase request
 * when a pack's button is clicked. Show picks the mode from its first argument, loads the matching
 * config list into disCountShopsList, clears that shop in StoreModel and asks the server for its
 * items. On the ShopItemUpdate event, UpdateView copies the store's items into shopItemList and
 * sets the list's row count, which makes quotaGiftListRenderer fill each row from config plus
 * remaining purchase counts. A countdown text is refreshed on ACTIVITY_COMMON_UPDATE, and only in
 * the mode without a selected pack.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_LimitActivity;
using BrinoVex;

/// <summary>
/// 限时奖励活动-限时礼包界面
/// </summary>
public class LimitActivityQuotaGiftView : UIViewBase
{
    private UI_LimitActivityWindow m_window;
    private UI_LimitActivityQuotaGiftView limitActivityQuotaGiftView;
    
    private LimitActivityWindow m_LimitActivityWindow;

    /// <summary>
    /// Config rows for the list, indexed by row; UpdateView sets no row count while this is null.
    /// </summary>
    List<ConfigDiscountShopsVO> disCountShopsList;
    /// <summary>
    /// Server shop items for the current mode; getShopItemNum reads remaining counts from it.
    /// </summary>
    private List<ShopItem> shopItemList;
    
    private ActivityInfo activityInfo;
    
    /// <summary>
    /// Pack passed to Show in daily-discount mode, or null in quota-gift mode; UpdateView and
    /// UpdateTimeText branch on it.
    /// </summary>
    private ConfigDiscountShopsVO _discountShopsVo = null;
    
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<LimitActivityWindow>();
        m_window = getUiWindow<UI_LimitActivityWindow>();
        limitActivityQuotaGiftView = m_window.m_LimitActivityQuotaGiftView;
        // Rows are drawn on demand: setting numItems in UpdateView makes the list call
        // quotaGiftListRenderer for each index.
        limitActivityQuotaGiftView.m_quotaGiftList.itemRenderer = quotaGiftListRenderer;
    }
    
    /// <summary>
    /// 渲染礼包列表
    /// </summary>
    /// <param name="index">列表索引</param>
    /// <param name="obj">渲染的物体</param>
    private void quotaGiftListRenderer(int index, GObject obj)
    {
        UI_quotaGiftButton quotaGiftButton = obj as UI_quotaGiftButton;

        if (index < disCountShopsList.Count)
        {
            ConfigDiscountShopsVO vo = disCountShopsList[index];
            if (vo != null)
            {
                var payConfig = ConfigPayMgr.Ins.getVO(vo.payID);
                //折扣转化
                var discountstr = vo.discount.Trim('%');
                var discounttemp = 0.0f;
                float.TryParse(discountstr, out discounttemp);
                var cost = 0.0f;
                float.TryParse(payConfig.dollar, out cost);
                var discount = cost;

                if (discounttemp > 0)
                {
                    discount = (cost / discounttemp) * 100;
                }
                quotaGiftButton.m_discountText.SetVar("num", vo.discount).FlushVars();
               
                // In this branch the price type controller shows option 1 and both prices are
                // multiplied by ten; originalCost must parse as an integer or int.Parse throws.
                if (ConfigServiceMgr.Ins.IsDouyinIOSOpen())
                {
                    quotaGiftButton.m_ctrl_price_type.selectedIndex = 1;
                    quotaGiftButton.m_priceText.SetVar("num", (payConfig.rmb * 10).ToString()).FlushVars();
                    quotaGiftButton.m_originalCostText.SetVar("num", (int.Parse(vo.originalCost) * 10).ToString()).FlushVars();
                }
                else
                {
                    quotaGiftButton.m_originalCostText.SetVar("num", vo.originalCost).FlushVars();
                    // Here the original-cost label is replaced with the price derived above,
                    // prefixed with GameConfig.GAME_PAY_COIN and shown with one decimal, e.g.
                    // 10.0.
                    if (SDKManager.Ins.IsForeignOrArea())
                    {
                        quotaGiftButton.m_originalCostText.text = string.Format(FGUIUtils.GetStringByLangID(10036, true),
                            GameConfig.GAME_PAY_COIN + discount.ToString("0.0"));
                    }
                
                    quotaGiftButton.m_ctrl_price_type.selectedIndex = 0;
                    quotaGiftButton.m_priceText.SetVar("num", payConfig.rmb.ToString()).FlushVars();
                    FGUIUtils.ConvertPayCoin(quotaGiftButton.m_priceText,ConfigPayMgr.Ins.getPayPriceByDollar(vo.payID));
                }
                
                FGUIUtils.ConvertPayCoin(quotaGiftButton.m_priceText,ConfigPayMgr.Ins.getPayPriceByDollar(vo.payID));

                // Only the first reward entry is shown; vo.reward must hold at least one entry
                // with three values, else indexing throws.
                var configItemData = new CommonConfigItemData().Creation(
                    vo.reward[0][0],
                    0,
                    vo.reward[0][1],
                    0,
                    vo.reward[0][2]
                );
                //特殊道具转化
                if (vo.isConvert == 1)
                {
                    m_LimitActivityWindow.setItemData(quotaGiftButton.m_item, configItemData,null);
                }
                else
                {
                    m_LimitActivityWindow.setItemData(quotaGiftButton.m_item, configItemData,null);
                }
                // -1 means no shop item matched this id, so the config total is shown, e.g. 5/5;
                // otherwise the server's remaining count is shown, e.g. 2/5.
                int limitTotal = getShopItemNum(vo.id);
                int limitTotalshow1 = 0;
                if (limitTotal == -1)
                {
                    limitTotalshow1 = vo.limitTotal;
                }
                else
                {
                    limitTotalshow1 = limitTotal;
                }
                // type selects which language string frames the remaining/total text; any type
                // other than 1 or 2 uses the third string.
                if (vo.type == 1)
                {
                    quotaGiftButton.m_getButton.title = FGUIUtils.FormatStringByLangID(730178, new object[] {string.Format("{0}/{1}",
                        limitTotalshow1, vo.limitTotal)});
                }else if (vo.type == 2)
                {
                    quotaGiftButton.m_getButton.title = FGUIUtils.FormatStringByLangID(730177, new object[] {
                        string.Format("{0}/{1}", limitTotalshow1, vo.limitTotal)});
                }
                else
                {
                    quotaGiftButton.m_getButton.title = FGUIUtils.FormatStringByLangID(730179, new object[] {
                        string.Format("{0}/{1}", limitTotalshow1, vo.limitTotal)});
                }
                // The button is disabled once nothing remains to buy.
                if (limitTotalshow1 <= 0)
                {
                    quotaGiftButton.m_getButton.enabled = false;
                }
                else
                {
                    quotaGiftButton.m_getButton.enabled = true;
                }
                
                // The row's config is stored on the button so getButtonClick can read it back from
                // the event sender.
                quotaGiftButton.m_getButton.data = vo;
                
                quotaGiftButton.m_getButton.onClick.Add(getButtonClick);
            }
        }
    }
    
    /// <summary>
    /// 购买按钮触发事件
    /// </summary>
    /// <param name="obj">物体对象</param>
    private void getButtonClick(EventContext obj)
    {
        // isConvert 0 sends request type 12, any other value sends 19; both pass the pack id and
        // its pay id.
        var info = ((GObject)obj.sender).data as ConfigDiscountShopsVO;
        if (info!=null && info.isConvert == 0)
        {
            //type：存的协议类别，discountId：商店ID，payID：充值id
            ProxyMgr.Ins.storeProxy.ReqBuyLimitDiscount(12, info.id, info.payID);
        }
        else
        {
            ProxyMgr.Ins.storeProxy.ReqBuyLimitDiscount(19, info.id, info.payID);
        }
    }

    public void UpdateView(bool refresh)
    {
        // Shop events can arrive while the view is closed; they are ignored then.
        if (!isOpen)
            return;        
        if (disCountShopsList != null)
        {
            // Daily-discount mode reads the DailyDiscount shop and hides the countdown group;
            // quota-gift mode reads the LimitActivityQuotaGift shop.
            if (_discountShopsVo!=null && _discountShopsVo.isConvert==1)
            {                
                shopItemList = StoreModel.Ins.GetShopItems(ShopType.DailyDiscount, 0);                
                limitActivityQuotaGiftView.m_quotaGiftList.numItems = disCountShopsList.Count;
                limitActivityQuotaGiftView.m_group_time.visible = false;
            }
            else
            {
                shopItemList = StoreModel.Ins.GetShopItems(ShopType.LimitActivityQuotaGift, 0);                
                limitActivityQuotaGiftView.m_quotaGiftList.numItems = disCountShopsList.Count;
            }
        }
    }

    private int getShopItemNum(int id)
    {
        // Returns the first matching item's RemainBuyCount, or -1 when the list is null or no
        // ConfigId matches.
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
        // UpdateView rebuilds the list when shop data changes; UpdateTimeText refreshes the
        // countdown on the common activity update.
        EventDispatcher.AddEventListener<bool>(BrinoVex.EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.AddEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, UpdateTimeText);
    }
    
    public override void RemoveListener()
    {
        base.RemoveListener();
        // Removes the same handlers AddListener registered, so the view stops receiving these
        // events.
        EventDispatcher.RemoveEventListener<bool>(BrinoVex.EventID.ShopItemUpdate, UpdateView);
        EventDispatcher.RemoveEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, UpdateTimeText);
    }

    private void UpdateTimeText()
    {
        if (!isOpen)
            return;
        // The activity is fetched again on each update; the countdown is skipped when it is
        // missing or when the view is in daily-discount mode.
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(20);
        
        if (activityInfo == null || _discountShopsVo != null)
            return;
        
        Utils.DateItem item = new Utils.DateItem(0, 0, 0, 0);
        // Remaining time is split into day, hour, minute and second, but only day and hour are
        // shown, zero-padded so 5 becomes "05".
        item = Utils.TimeDayHourMinuteSec(activityInfo.NowRemainTime, item);
        limitActivityQuotaGiftView.m_txt_time.SetVar("day", item.day.ToString("00"))
            .SetVar("hour", item.hour.ToString("00"))
            .FlushVars();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // With null data nothing is loaded and the previous mode's state remains.
        if (data != null)
        {
            // A ConfigDiscountShopsVO first argument selects daily-discount mode (controller index
            // 1); any other argument selects quota-gift mode (index 0).
            if (data.Length > 0 && data[0] is ConfigDiscountShopsVO)
            {
                disCountShopsList = ConfigDailyDiscountShopMgr.Ins.getDisCountShopsList();
                _discountShopsVo = data[0] as ConfigDiscountShopsVO;
                // The cached shop is cleared before a fresh request, and UpdateView runs at once,
                // so rows drawn before any item matches fall back to config totals.
                StoreModel.Ins.ClearShop(ShopType.DailyDiscount);
                ProxyMgr.Ins.storeProxy.ReqShopItemList((int)ShopType.DailyDiscount);
                UpdateView(false);
                limitActivityQuotaGiftView.m_ctrl_type.selectedIndex = 1;
            }
            else
            {
                disCountShopsList = ConfigDiscountShopsMgr.Ins.getDisCountShopsList();
                _discountShopsVo = null;
                limitActivityQuotaGiftView.m_group_time.visible = true;
                StoreModel.Ins.ClearShop(ShopType.LimitActivityQuotaGift);
                // No UpdateView call here; the list gets its row count only when UpdateView runs
                // on the ShopItemUpdate event.
                ProxyMgr.Ins.storeProxy.ReqShopItemList((int)ShopType.LimitActivityQuotaGift);
                UpdateTimeText();
                limitActivityQuotaGiftView.m_ctrl_type.selectedIndex = 0;
            }
            
        }
    }

    public override void Close()
    {
        base.Close();
    }
}
