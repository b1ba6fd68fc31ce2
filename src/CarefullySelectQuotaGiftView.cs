/*
 * Shows one tab of the selected-shop window: a row of category tabs built from every premium-shop
 * config entry, and a list of the offers in the chosen category, each with its price, remaining
 * purchase count and a buy button. Clicking a tab stores its itemType and calls UpdateView.
 * UpdateView reloads the offers for that type, sorts them by remaining count and sets numItems, so
 * quotaGiftListRenderer draws each row. Remaining counts come from the store model's shop items,
 * matched by config id. UpdateView also runs on each ShopItemUpdate event while the view is open.
 */
using System.Collections.Generic;
using Zero;
using ILGame;
using UI_WarMakes;
using FairyGUI;
using UI_Public;
using System;
using BrinoVex;

public class CarefullySelectQuotaGiftView : UIViewBase
{
    /// <summary>
    /// Root UI of the parent window; the quota gift panel below is one of its child components.
    /// </summary>
    private UI_CarefullySelectWindow m_window;
    private UI_CarefullySelectQuotaGiftView carefullySelectQuotaGiftView;
    /// <summary>
    /// Parent window object, used through setItemData to fill each row's item icon.
    /// </summary>
    private CarefullySelectWindow m_LimitActivityWindow;

    //示例优惠商城
    private List<ConfigPremiumShopVO> disCountShopsList;
    /// <summary>
    /// Store-side items for this shop, reread on each UpdateView; getShopItemNum searches this list
    /// by ConfigId.
    /// </summary>
    private List<ShopItem> shopItemList;
    private ActivityInfo activityInfo;
    private ConfigPremiumShopVO _discountShopsVo;
    //页面类型
    private int _itemType;
    //计时器
    public int timeCount = -1;
    /// <summary>
    /// Repeating timer started by SetTimer and stopped by clearTimer; null means no timer is
    /// running.
    /// </summary>
    FixedTimer m_timer;
    private int selectDay = 1;
    Utils.DateItem _dateItem;
    /// <summary>
    /// Wires both list renderers and creates one tab per entry returned by getAllShop(), so
    /// TypeRender can index that same list by tab position.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_LimitActivityWindow = getWindow<CarefullySelectWindow>();
        m_window = getUiWindow<UI_CarefullySelectWindow>();
        carefullySelectQuotaGiftView = m_window.m_carefullySelectQuotaGiftView;

        carefullySelectQuotaGiftView.m_quotaGiftList.itemRenderer = quotaGiftListRenderer;
        carefullySelectQuotaGiftView.m_typeList.itemRenderer = TypeRender;
        carefullySelectQuotaGiftView.m_typeList.numItems = ConfigPremiumShopMgr.Ins.getAllShop().Count;
    }

    /// <summary>
    /// Fills one offer row from disCountShopsList[index]; an index past the end of the list or a
    /// null entry leaves the row as it was.
    /// </summary>
    void quotaGiftListRenderer(int index, GObject obj)
    {
        UI_newQuotaGiftButton item = (UI_newQuotaGiftButton)obj;
        if (index < this.disCountShopsList.Count)
        {
            ConfigPremiumShopVO disCount = this.disCountShopsList[index];
            if (disCount != null)
            {
                item.m_originalCostText.SetVar("num",disCount.originalCost).FlushVars();
                item.m_discountText.SetVar("num", disCount.discount).FlushVars();

                //名字
                ConfigItemVO itemConfigVO = ConfigItemMgr.Ins.getVO(disCount.reward[0][0]);
                item.m_nameText.text = FGUIUtils.GetStringByLangID(itemConfigVO.name);
                //图标
                CommonConfigItemData itemData = new CommonConfigItemData().Creation(disCount.reward[0][0], 0, disCount.reward[0][1], 0, disCount.reward[0][2]);
                m_LimitActivityWindow.setItemData(item.m_item, itemData);

                //限购数量.在自动日期内可 多次购买
                int remainBuyCount = getShopItemNum(disCount.id);
                // A result of -1 from getShopItemNum means there is no store entry for this id, so
                // the full limitTotal counts as remaining; e.g. limitTotal 5 with RemainBuyCount 2
                // shows 2/5, and with no entry it shows 5/5.
                int shopItemLeftNum = 0;
                if (remainBuyCount == -1)
                {
                    shopItemLeftNum = disCount.limitTotal;
                }
                else
                {
                    shopItemLeftNum = remainBuyCount;
                }
                // The price is the second value of the first cost entry, followed by an inline
                // image tag that the rich text title renders as an icon.
                item.m_getButton.title = disCount.cost[0][1].ToString() + "<img src='ui://UI_Public/icon_40000' width='25' height='25'/>";

                // type selects one of three localized formats (1, 2, anything else); each receives
                // the same left/total text.
                if(disCount.type==1)
                {
                    item.m_descText.text = FGUIUtils.FormatStringByLangID(730178, $"{shopItemLeftNum}/{disCount.limitTotal}");
                }else if (disCount.type == 2)
                {
                    item.m_descText.text = FGUIUtils.FormatStringByLangID(730177, $"{shopItemLeftNum}/{disCount.limitTotal}");
                }
                else {
                    item.m_descText.text = FGUIUtils.FormatStringByLangID(730179, $"{shopItemLeftNum}/{disCount.limitTotal}");
                }


                // A limitTotal of zero or less replaces the count text with a fixed string; this
                // runs after the branch above, so it takes precedence.
                if (disCount.limitTotal <= 0)
                {
                    item.m_descText.text = FGUIUtils.GetStringByLangID(73082);
                }

                // The button is disabled only for a limited offer that is used up; e.g. limitTotal
                // 3 with 0 left disables it, while limitTotal 0 with 0 left keeps it enabled.
                if (shopItemLeftNum <= 0 && disCount.limitTotal > 0)
                {
                    item.m_getButton.enabled = false;
                }
                else
                {
                    item.m_getButton.enabled = true;
                }

                //购买按钮回调
                item.m_getButton.data = disCount;
                // The offer is stored on the button so that getButtonClick can read it back from
                // the event sender.
                item.m_getButton.onClick.Add(getButtonClick);
            }
        }
    }

    /// <summary>
    /// Sends a buy request for one unit of the clicked offer under the CarefullySelectShop shop
    /// type.
    /// </summary>
    void getButtonClick(EventContext obj)
    {
        ConfigPremiumShopVO shopVO = (obj.sender as GObject).data as ConfigPremiumShopVO;
        ProxyMgr.Ins.storeProxy.ReqBuyShopItem((int)ShopType.CarefullySelectShop, shopVO.id, 1);
    }
    /// <summary>
    /// Does nothing while closed, and leaves the row count unchanged when the config lookup returns
    /// null. Setting numItems makes the GList call quotaGiftListRenderer for its rows.
    /// </summary>
    public void UpdateView(bool refresh) {
        if (!isOpen)
        {
            return;
        }

        disCountShopsList = ConfigPremiumShopMgr.Ins.getShopByItemType(_itemType);

        if (disCountShopsList != null)
        {
            // Read before sorting, because the comparer looks up remaining counts in this list.
            shopItemList = StoreModel.Ins.GetShopItems(ShopType.CarefullySelectShop);

            //有剩余数量的排序到前面
            disCountShopsList.Sort((ConfigPremiumShopVO a, ConfigPremiumShopVO b) =>
            {
                //有剩余 数量显示剩余数量
                int l_shopItemLeftNumA = 0;
                int l_shopItemLeftNumB = 0;

                // Uses the same -1 fallback to limitTotal as the renderer, so the sort order
                // matches the counts shown.
                int a_remainBuyCount = getShopItemNum(a.id);
                if (a_remainBuyCount == -1)
                {
                    l_shopItemLeftNumA = a.limitTotal;
                }
                else
                {
                    l_shopItemLeftNumA = a_remainBuyCount;
                }

                int b_remainBuyCount = getShopItemNum(b.id);
                if (b_remainBuyCount == -1)
                {
                    l_shopItemLeftNumB = b.limitTotal;
                }
                else
                {
                    l_shopItemLeftNumB = b_remainBuyCount;
                }


                // A higher remaining count sorts first, with ties broken by ascending id: A with 3
                // left and B with 0 gives 0 - 3 = -3, so A comes first; equal counts fall back to
                // a.id - b.id.
                if (l_shopItemLeftNumA == l_shopItemLeftNumB)
                {
                    return a.id - b.id;
                }
                else
                {
                    return l_shopItemLeftNumB - l_shopItemLeftNumA;
                }
            });

            carefullySelectQuotaGiftView.m_quotaGiftList.numItems = disCountShopsList.Count;
        }
    }

    /// <summary>
    /// Linear search that returns the RemainBuyCount of the first shop item whose ConfigId matches,
    /// or -1 when the list is null or has no match.
    /// </summary>
    int getShopItemNum(int id)
    {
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

    /// <summary>
    /// Called from CarefullySelectWindow.AddListener; RemoveListener must drop the same handlers so
    /// that a closed view stops reacting to these events.
    /// </summary>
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

    /// <summary>
    /// Does nothing while closed; otherwise it only reads the CarefullySelectShop activity into
    /// activityInfo.
    /// </summary>
    private void UpdateTimeText()
    {
        if (!isOpen)
        {
            return;
        }

        activityInfo = ActivityModel.Ins.GetActivityById((int)ActivityType.CarefullySelectShop);

        if (activityInfo != null)
        {
        }
    }



    /// <summary>
    /// CarefullySelectWindow calls Show() with no arguments, which passes an empty params array
    /// rather than null, so the body runs.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null)
        {
            disCountShopsList = ConfigPremiumShopMgr.Ins.getShopByItemType(_itemType);

            // Clears the stored items for this shop type, then requests the shop item list again
            // through the store proxy.
            StoreModel.Ins.ClearShop(ShopType.CarefullySelectShop);
            ProxyMgr.Ins.storeProxy.ReqShopItemList((int)ShopType.CarefullySelectShop);

            // 默认显示 索引为0的页签
            carefullySelectQuotaGiftView.m_ctrl_type.selectedIndex = 0;
            // Invoking the first tab's click handlers runs TypeClick, which sets _itemType from
            // that tab and calls UpdateView.
            if (carefullySelectQuotaGiftView.m_typeList.numChildren > 0)
            {
                carefullySelectQuotaGiftView.m_typeList.GetChildAt(0).onClick.Call();
            }
        }
    }

    /// <summary>
    /// Stops the countdown timer before the base close.
    /// </summary>
    public override void Close()
    {
        clearTimer();
        base.Close();
    }


    /// <summary>
    /// Each tab carries its config's itemType as data and shows its itemTypeDes text; the red point
    /// is always hidden here.
    /// </summary>
    private void TypeRender(int index, GObject item)
    {
        UI_TreeNewItem1 defaultitem = item as UI_TreeNewItem1;
        bool isEnd = false;
        defaultitem.enabled = true;
        ConfigPremiumShopVO c = ConfigPremiumShopMgr.Ins.getAllShop()[index];

        defaultitem.data = c.itemType;
        item.text = FGUIUtils.GetStringByLangID(c.itemTypeDes); ;
        defaultitem.m_redpoint.visible = isEnd;
        defaultitem.onClick.Add(TypeClick);
    }
    /// <summary>
    /// Tab data is stored as object, so Convert.ToInt32 turns it back into the int that
    /// getShopByItemType takes.
    /// </summary>
    void TypeClick(EventContext context) {
        _itemType =Convert.ToInt32((context.sender as GObject).data);
        Log.Zero2($"点击了{_itemType}");
        UpdateView(true);
    }
    /// <summary>
    /// Creates the repeating timer only when none exists, and resets _dateItem first.
    /// </summary>
    private void SetTimer()
    {
        if (m_timer == null)
        {
            _dateItem=new Utils.DateItem(0, 0, 0, 0);
            m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, TimeOutCallBack);
        }
    }

    /// <summary>
    /// 每秒刷新时间
    /// </summary>
    /// <param name="obj"></param>
    private void TimeOutCallBack(FixedTimer obj)
    {
        // Counts down once per tick and clamps at 0, so the text never shows negative time.
        timeCount -= 1;
        if (timeCount <= 0)
        {
            timeCount = 0;
        }
        // Only day and hour go into the text, each padded to two digits; e.g. 3 becomes 03.
        _dateItem = Utils.TimeDayHourMinuteSec(timeCount, _dateItem);
        carefullySelectQuotaGiftView.m_txt_time.SetVar("day",_dateItem.day.ToString("00")).SetVar("hour", _dateItem.hour.ToString("00")).FlushVars();
    }

    /// <summary>
    /// Setting the field to null after Stop lets SetTimer create a fresh timer later.
    /// </summary>
    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }
}
