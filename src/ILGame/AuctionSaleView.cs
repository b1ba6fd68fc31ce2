/*
 * Shows the player's sale booths as a grid of rows. UpdateView takes StallInfoList from
 * AuctionModel and sets the row count to one more than the opened booth count, capped at the
 * maximum. ItemRender resets each reused row, then fills it by StallState: state 0 is a listing,
 * state 1 shows an add marker and state 2 shows a lock. OnItemClick opens the sell window with the
 * listing for state 0 and without one for state 1. For state 2 it asks the user to confirm and
 * then requests another booth.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using BrinoVex;
using UI_Auction;

namespace ILGame
{
public class AuctionSaleView : UIViewBase
{
    private UI_AuctionWindow window;
    private UI_AuctionSaleView view;
    AuctionWindow logicWindow;

    public override void Init(GComponent ui, UIWindowBase logic)
    {
        base.Init(ui, logic);
        logicWindow = getWindow<AuctionWindow>();
        window = getUiWindow<UI_AuctionWindow>();
        view = ui as UI_AuctionSaleView;
        view.m_list_items.itemRenderer = ItemRender;
        view.m_list_items.onClickItem.Add(OnItemClick);
    }
    
    public override  void AddListener()
    {
    }
    
    public override  void RemoveListener()
    {
    }

    public override void Show(params object[] data)
    {
        UpdateView();
    }

    public override void Close()
    {

    }

    List<AuctionItemInfo> itemList;

    /// <summary>
    /// Requires StallInfoList to hold an entry for every row index that UpdateView allows.
    /// </summary>
    public void ItemRender(int index, GObject obj)
    {
        AuctionItemInfo itemInfo = itemList[index];
        var item = obj as UI_Auction.UI_comsaleItem;
        UI_Public.UI_ItemPublicFrame publicFrame = item.m_item as UI_Public.UI_ItemPublicFrame;
        item.m_ctrl_state.selectedIndex = itemInfo.StallState;
        // Reused rows first drop the old tip handler and clear the markers, price and magic icon,
        // so nothing carries over from the listing shown before.
        item.m_item.onClick.Clear();
        publicFrame.m_isShowAddCon.selectedIndex = 0;
        publicFrame.m_lockCon.selectedIndex = 0;
        item.m_priceNum.text = "";
        publicFrame.m_magicCtrl.selectedIndex = 0;
        // Only a state 0 row with a config gets a name, price and icon. Every other row blanks its
        // icon, quality, price and count.
        if (itemInfo.StallState == 0 && itemInfo.Config != null)
        {
            item.m_name.text = itemInfo.Name;
            item.m_coinIcon.url = FGUIUtils.GetCoinUrl(itemInfo.CoinType);
            item.m_priceNum.text = itemInfo.Price.ToString();
            if (itemInfo.Type == 2)
            {
                var itemData = new CommonConfigItemData();
                // A pet is always displayed with a count of 1.
                itemData.Creation(0, itemInfo.EnemyBaseVO.id, 1, 0, 0, true);
                logicWindow.setItemData(item.m_item, itemData);
            }
            else
            {
                var itemData = new CommonConfigItemData();
                itemData.Creation(itemInfo.ItemVO.id, 0, itemInfo.ItemData.Count, 0, 0);
                logicWindow.setItemData(item.m_item, itemData);
                item.m_item.onClick.Add(() =>
                {
                    HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(itemInfo.ItemData.ConfigId, TipsType.NormalItem, itemInfo.ItemData);
                });
            }

            FGUIUtils.TryShowEquipMagicIcon(item.m_item, itemInfo.ItemData);
        }
        else
        {
            publicFrame.m_itemIcon.asLoader.url = "";
            publicFrame.m_qualityCon.selectedIndex = 0;
            item.m_priceNum.text = "";
            publicFrame.m_num.SetVar("num", "").FlushVars();
        }

        // State 1 shows the add marker and state 2 the lock marker. State 0 keeps both off, as
        // reset above.
        if (item.m_ctrl_state.selectedIndex == 1)
        {
            publicFrame.m_isShowAddCon.selectedIndex = 1;
        }
        else if (item.m_ctrl_state.selectedIndex == 2)
        {
            publicFrame.m_lockCon.selectedIndex = 1;
        }
        item.data = itemInfo;
    }

    private void OnItemClick(EventContext context)
    {
        GComponent com = context.data as GComponent;
        AuctionItemInfo info = com.data as AuctionItemInfo;
        if (info.StallState == 0)
        {
            Singleton<WindowManager>.Instance.Open<AuctionSellWindow>(info);
        }
        else if (info.StallState == 1)
        {
            Singleton<WindowManager>.Instance.Open<AuctionSellWindow>();
        }
        else if (info.StallState == 2)
        {
            // Unlocking costs the item at BoothUnlocked[0, 0], in the amount at BoothUnlocked[0,
            // 1]. Both are shown in confirm window 180006, and confirming requests the new booth.
            ConfigItemVO itemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigExchangeGlobalTableVO.BoothUnlocked[0, 0]);
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180006, () =>
            {
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqAddTradeHouseBooth();
            }, null, itemVO.icon, ConfigExchangeGlobalTableVO.BoothUnlocked[0, 1]);
        }
    }

    public void UpdateView()
    {
        itemList = HotSingleton<AuctionModel>.Ins.StallInfoList;
        // One extra row is shown beyond the opened booths, up to the maximum. For example, 3
        // opened of 6 gives 4 rows, and 6 opened of 6 gives 6 rows.
        view.m_list_items.numItems = HotSingleton<AuctionModel>.Ins.OpenStallNum + 1 > HotSingleton<AuctionModel>.Ins.OpenStallMaxNum ? HotSingleton<AuctionModel>.Ins.OpenStallMaxNum : HotSingleton<AuctionModel>.Ins.OpenStallNum + 1;
        // The title shows the number of listings on sale over the number of opened booths.
        view.m_txt_title.SetVar("value", HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosOnSell().Count.ToString()).SetVar("total", HotSingleton<AuctionModel>.Ins.OpenStallNum.ToString()).FlushVars();
    }
}
}
