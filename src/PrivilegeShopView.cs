/*
 * Shows a privilege shop with two tabs, index 0 or 1, and the server shop type is always that
 * index plus one. Show picks the tab from its first argument and requests the item list. The
 * PrivilegeShop_Update event delivers an AckPrivilegeShopItemList, and UpdateView keeps it only
 * when its ShopType matches the tab, then sizes the virtual list. The renderer fills each cell
 * from shopData and the store group config. The refresh button prices its confirm dialog from the
 * same shopData, and each buy button sends its stored item back to the server.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Privilege;
using UnityEngine;
using BrinoVex;

public class PrivilegeShopView:UIViewBase
{
    PrivilegeActivityWindow m_mainWindow;
    private UI_Privilege.UI_PrivilegeShopView shopView;

    /// <summary>
    /// Last item list received for the current tab. It stays null until the first matching update,
    /// so the refresh button checks it before doing anything.
    /// </summary>
    private AckPrivilegeShopItemList shopData;

    /// <summary>
    /// Tab index, 0 for the daily branch and anything else for the weekly one. Every request sends
    /// it plus one as the shop type.
    /// </summary>
    private int nowSelectIndex;
    
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PrivilegeActivityWindow>();
        shopView = getUiWindow<UI_PrivilegeShopView>();
        shopView.m_privilegeShopItemList.itemRenderer = privilegeShopItemListRenderer;
        // Virtual mode reuses cell objects, so the renderer must rewrite every part of each cell
        // it is given.
        shopView.m_privilegeShopItemList.SetVirtual();
        shopView.m_updateButton.onClick.Add(updateButtonClick);
        shopView.m_tipsButton.onClick.Add(tipsButtonClick);
    }
    private void tipsButtonClick()
    {
        TipsMgr.Ins.OpenPopup(90, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    private void initRedDots()
    {
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckPrivilegeShopItemList>(EventID.PrivilegeShop_Update,UpdateView);
        base.AddListener();
    }
    public override void RemoveListener()
    {        EventDispatcher.RemoveEventListener<AckPrivilegeShopItemList>(EventID.PrivilegeShop_Update,UpdateView);
        base.RemoveListener();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        nowSelectIndex = 0;
        // Without an argument the first tab is shown. Otherwise the first argument is cast to int
        // to pick the tab.
        if(data.Length>0)
        {
            nowSelectIndex = (int)data[0];
        }
        shopView.m_titleCon.selectedIndex = nowSelectIndex;
        // Items do not come back from this call; they arrive later through the update event
        // handled by UpdateView.
        ProxyMgr.Ins.activityProxy.ReqPrivilegeShopItemList(nowSelectIndex+1);
    }

    private void updateButtonClick()
    {
        if(shopData!=null)
        {
            // With no refreshes left, show the error tip and stop before any cost lookup.
            if(shopData.ResetTimes<=0)
            {
                TipsMgr.Ins.ShowErrorTips(11020);
                return;
            }

            int configIndex = 0;
            int[,] consume  = null;
            
            // Tab 0 uses the daily limit and cost table, any other tab the weekly ones. Each cost
            // row is read with column 0 as the currency for the icon and column 1 as the amount
            // shown.
            if (nowSelectIndex==0)
            {
                configIndex = ConfigPrivilegedStoreTableVO.DailyRefresh;
                consume = ConfigPrivilegedStoreTableVO.RefreshConsumptionDiamond;
            }
            else
            {
                configIndex = ConfigPrivilegedStoreTableVO.DailyWeekRefresh;
                consume = ConfigPrivilegedStoreTableVO.RefreshWeekConsumptionDiamond;
            }
            
            // The cost row is the count of refreshes already used, configIndex minus ResetTimes,
            // kept within the rows of the cost table.
            // With a limit of 5 and 3 left, row 2 gives the price and currency, and the dialog
            // shows "3/5".
            int costRow = Mathf.Clamp(configIndex-shopData.ResetTimes, 0, consume.GetLength(0)-1);
            // The refresh request is sent only from the confirm callback. The last two arguments
            // are the cost text with its coin icon and the remaining/limit count.
            TipsMgr.Ins.OpenNoticeConfirmWindow(180066,
            delegate
            {   ProxyMgr.Ins.activityProxy.ReqRefreshPrivilegeShop(nowSelectIndex+1);
            },
            null,
            string.Format("{0}<img src='{1}' width='30' height='30'/>",consume[costRow,1],FGUIUtils.GetCoinUrl(consume[costRow,0])),
            string.Format("{0}/{1}",shopData.ResetTimes,configIndex));
        }
    }

    public void UpdateView(AckPrivilegeShopItemList  data)
    {
        // An update for the other tab is ignored, so a late reply for a tab no longer shown cannot
        // replace shopData.
        if(nowSelectIndex+1==data.ShopType)
        {
            shopData = data;
            if (shopData!=null)
            {
                // Setting numItems makes the virtual list call the renderer for the visible rows,
                // each index being below this count.
                shopView.m_privilegeShopItemList.numItems = shopData.ShopItemList.Count;
            }
        }
    }

    
    private void privilegeShopItemListRenderer(int index,GObject obj)
    {
        UI_privilegeShopItem item = obj as UI_privilegeShopItem;
        var shopItem = shopData.ShopItemList[index];
        
        ConfigPrivilegedStoreGroupVO configPrivilegedShopVo = ConfigPrivilegedStoreGroupMgr.Ins.getVO(shopItem.ConfigId);
        // A cell whose config id has no store group entry is left as it was.
        if(configPrivilegedShopVo!=null)
        {
            // label is 1-based in the config, while the controller page is 0-based.
            item.m_limiTypeCon.selectedIndex = configPrivilegedShopVo.label-1;
            
            item.m_shopType.selectedIndex = nowSelectIndex;
            item.m_oriCostText.SetVar("num",configPrivilegedShopVo.price.ToString()).FlushVars();
            // discount is divided by ten for display, so a value of 85 shows as 8.5.
            item.m_discountText.SetVar("num",(configPrivilegedShopVo.discount/10f).ToString()).FlushVars();
            item.m_limitationText.SetVar("num",(configPrivilegedShopVo.purchaseLimit-shopItem.BoughtCount).ToString()).FlushVars();
            // Page 0 means buyable while purchaseLimit minus BoughtCount is above zero, page 1
            // means sold out. The price title is only set on page 0.
            item.m_buyCon.selectedIndex = configPrivilegedShopVo.purchaseLimit-shopItem.BoughtCount>0?0:1;
            if(item.m_buyCon.selectedIndex == 0)
            {
                item.m_buyButton.title = string.Format("{0}<img src='{1}' width='25' height='25'/>",
                    configPrivilegedShopVo.discountPrice,
                FGUIUtils.GetCoinUrl(configPrivilegedShopVo.currency));
            }
            // Only the first row of Item is shown, its three columns passed to Creation in order.
            CommonConfigItemData data = new CommonConfigItemData().Creation(configPrivilegedShopVo.Item[0][0],0,configPrivilegedShopVo.Item[0][1],0,configPrivilegedShopVo.Item[0][2],true);
            m_mainWindow.setItemData(item.m_item,data);
            // The buy button carries its shop item so the click handler knows which entry to buy.
            item.m_buyButton.data = shopItem;
            item.m_buyButton.onClick.Add(buyButtonClick);
        }
    }

    private void buyButtonClick(EventContext obj)
    {
        var  shopItem = obj.sender.data as PBPrivilegeShopItem;
        // Sends the current tab's shop type with the item's ConfigId and Gird.
        ProxyMgr.Ins.activityProxy.ReqBuyPrivilegeShopItem(nowSelectIndex+1,shopItem.ConfigId,shopItem.Gird);
    }

    public override void Close()
    {
        base.Close();
    }
}
