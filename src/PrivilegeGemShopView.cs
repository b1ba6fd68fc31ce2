/*
 * Shows a privilege gem shop tab whose items come from the server. Show records the shop type (3
 * unless one is given) and requests the item list. The PrivilegeShop_Update event delivers the
 * reply to UpdateView, which keeps only replies for the current type, loads the refresh limit and
 * cost table, labels the refresh button and sizes the virtual list. The item renderer reads the
 * stored reply and its store config, and buy and refresh clicks send requests back with the
 * current shop type.
 */
using FairyGUI;
using ILGame;
using LitJson;
using ProtoVO;
using UI_Privilege;
using UnityEngine;
using BrinoVex;

public class PrivilegeGemShopView: UIViewBase
{
    
    private PrivilegeActivityWindow m_mainWindow;

    private UI_PrivilegeGemShopView shopView;

    /// <summary>
    /// Last server reply for the current shop type; null until the first matching update arrives.
    /// </summary>
    private AckPrivilegeShopItemList shopData;

    private int nowSelectIndex;
    /// <summary>
    /// Refresh limit; together with ResetTimes from the reply, number - ResetTimes is the count of
    /// refreshes already used.
    /// </summary>
    private int number;
    /// <summary>
    /// Refresh cost table with two columns: [row, 0] is the coin type passed to GetCoinUrl and
    /// [row, 1] is the amount shown.
    /// </summary>
    private int[,] consumptionDimCoun;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PrivilegeActivityWindow>();
        shopView = getUiWindow<UI_PrivilegeGemShopView>();

        shopView.m_privilegeShopItemList.itemRenderer = privilegeShopItemListRenderer;
        // A virtual list creates rows only for visible items and reuses them, so the renderer runs
        // again as rows scroll.
        shopView.m_privilegeShopItemList.SetVirtual();

        shopView.m_updateButton.onClick.Add(updateButtonClick);

        shopView.m_tipsButton.onClick.Add(tipsButtonClick);
    }

    private void tipsButtonClick()
    {
        TipsMgr.Ins.OpenPopup(101, PopupViewType.HelpTips, TipsType.NormalItem);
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
    {
        
        EventDispatcher.RemoveEventListener<AckPrivilegeShopItemList>(EventID.PrivilegeShop_Update,UpdateView);
        base.RemoveListener();
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        // The type defaults to 3 when no argument is given.
        nowSelectIndex = 3;
        if (data.Length > 0)
        {
            nowSelectIndex = (int)data[0];
        }
        shopView.m_titleCon.selectedIndex = nowSelectIndex;
        ProxyMgr.Ins.activityProxy.ReqPrivilegeShopItemList(nowSelectIndex);
    }

    private void updateButtonClick()
    {
        if (this.shopData != null)
        {
            // With no refreshes left, an error tip is shown and no confirm window opens.
            if (this.shopData.ResetTimes <= 0)
            {
                TipsMgr.Ins.ShowErrorTips(339);
                return;
            }

            // Picks the cost row for the next refresh from the count already used, clamped to the
            // last row; Length / 2 is the row count because the table has two columns. With number
            // 5 and 4 rows, ResetTimes 3 gives row 2, while ResetTimes 1 gives 4, which is clamped
            // to row 3.
            int num = number - this.shopData.ResetTimes >= consumptionDimCoun.Length / 2
                ? consumptionDimCoun.Length / 2 - 1
                : number - this.shopData.ResetTimes;
            // The refresh request is sent only if the player confirms; the prompt shows the cost
            // and the remaining/total refreshes.
            TipsMgr.Ins.OpenNoticeConfirmWindow(180066, delegate
            {
                ProxyMgr.Ins.activityProxy.ReqRefreshPrivilegeShop(nowSelectIndex);
            }, null,
                $"{consumptionDimCoun[num, 1]}<img src='{FGUIUtils.GetCoinUrl(this.consumptionDimCoun[num, 0])}' width='30' height='30'/>", $"{this.shopData.ResetTimes}/{number}"
                );
        }
    }

    public void UpdateView(AckPrivilegeShopItemList data)
    {
        // Replies for another shop type are ignored, so a late reply for a tab the player has left
        // cannot overwrite this one.
        if (nowSelectIndex == data.ShopType)
        {
            shopData = data;
            if (shopData != null)
            {

                // Both branches read the same refresh count and cost table.
                if (this.nowSelectIndex == 3)
                {
                    number = ConfigPrivilegedStoreTableVO.gemShopPlayerRefreshTime;
                    consumptionDimCoun = ConfigPrivilegedStoreTableVO.gemShopPlayerRefreshCost;
                }
                else
                {
                    number =ConfigPrivilegedStoreTableVO.gemShopPlayerRefreshTime;
                    consumptionDimCoun = ConfigPrivilegedStoreTableVO.gemShopPlayerRefreshCost;
                }
                if (shopData.ResetTimes <= 0)
                {
                    shopView.m_updateButton.grayed = true;
                    shopView.m_updateButton.title = FGUIUtils.FormatStringByLangID(772106);
                }
                else
                {
                    shopView.m_updateButton.grayed = false;
                    int num = number - shopData.ResetTimes >= consumptionDimCoun.Length / 2
                        ? consumptionDimCoun.Length / 2 - 1
                        : number - shopData.ResetTimes;
                    // This uses the same row choice as updateButtonClick, so the button label and
                    // the confirm prompt quote the same cost.
                    shopView.m_updateButton.title = $"{FGUIUtils.FormatStringByLangID(772106)} {$"{consumptionDimCoun[num, 1]}<img src='{FGUIUtils.GetCoinUrl(this.consumptionDimCoun[num, 0])}' width='30' height='30'/>"}";
                }

                shopView.m_privilegeShopItemList.numItems = shopData.ShopItemList.Count;
            }
        }
    }

    private void privilegeShopItemListRenderer(int index, GObject obj)
    {
        UI_privilegeGemShopItem item = obj as UI_privilegeGemShopItem;

        PBPrivilegeShopItem d = shopData.ShopItemList[index];

        ConfigPrivilegedStoreGroupVO data = ConfigPrivilegedStoreGroupMgr.Ins.getVO(d.ConfigId);

        if (data != null)
        {
            // label is 1-based in the config, while controller pages are 0-based.
            item.m_limiTypeCon.selectedIndex = data.label - 1;
            item.m_oriCostText.SetVar("num", data.price.ToString()).FlushVars();
            
            // discount is divided by ten, so 75 shows as 7.5.
            item.m_discountText.SetVar("num", (data.discount/10f).ToString()).FlushVars();
            
            item.m_limitationText.SetVar("num", (data.purchaseLimit - d.BoughtCount).ToString()).FlushVars();

            // Remaining stock is purchaseLimit minus BoughtCount. Page 1 is chosen when none is
            // left, and the buy button title is then left unchanged.
            item.m_buyCon.selectedIndex = (data.purchaseLimit - d.BoughtCount) > 0 ? 0 : 1;
            
            item.m_itemName.text = FGUIUtils.GetItemName(data.Item[0][0], false) +FGUIUtils.FormatStringByLangID(data.ItemName);
            item.m_isRecommend.selectedIndex = data.recommend;
            if (item.m_buyCon.selectedIndex == 0)
            {
                item.m_buyButton.title = $"{data.discountPrice}<img src='{FGUIUtils.GetCoinUrl(data.currency)}' width='25' height='25'/>";
            }
            
            // Only the first entry of Item is shown; its [0], [1] and [2] values are passed to
            // Creation and reused for the name and tips.
            CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(data.Item[0][0], 0, data.Item[0][1],0,data.Item[0][2],false,false);
            m_mainWindow.setItemData(item.m_item, commonConfigItemData);
            item.m_item.data = data;
            item.m_item.onClick.Add(itemClick);
            
            // The buy button carries the server item, whose ConfigId and Gird identify the slot in
            // the buy request.
            item.m_buyButton.data = d;
            item.m_buyButton.onClick.Add(buyButtonClick);

        }
    }
    
    private void itemClick(EventContext obj)
    {
        ConfigPrivilegedStoreGroupVO data = obj.sender.data as ConfigPrivilegedStoreGroupVO;
        string name = FGUIUtils.GetItemName(data.Item[0][0],false) +FGUIUtils.FormatStringByLangID(data.ItemName);
        TipsMgr.Ins.OpenPopup(data.Item[0][0], PopupViewType.ItemTips, TipsType.NormalItem, obj.sender, data.Item[0][2],data.Item[0][1],name);
    }

    private void buyButtonClick(EventContext obj)
    {
        PBPrivilegeShopItem data = obj.sender.data as PBPrivilegeShopItem;
        
        ConfigPrivilegedStoreGroupVO configData = ConfigPrivilegedStoreGroupMgr.Ins.getVO(data.ConfigId);

        // The currency is checked locally against discountPrice before asking the server; when the
        // player is short, an error tip shows and the recharge window opens.
        if (BagModel.Ins.GetBagItemCount(configData.currency) >= configData.discountPrice)
        {
            ProxyMgr.Ins.activityProxy.ReqBuyPrivilegeShopItem(nowSelectIndex, data.ConfigId,data.Gird);
            
        }
        else
        {
            TipsMgr.Ins.ShowErrorTips(53);
            WindowManager.Instance.Open<RechargeWindow>();

        }

    }
    
    public override void Close()
    {
        base.Close();
    }
}
