/*
 * Lists auction listings that are under review and shows each one's review countdown. Category 0
 * shows SellReviewList and any other category shows BuyReviewList. Show requests the audit list,
 * renders the data already held, invokes the category click on the first category and then selects
 * that category. The Auction_ReviewList event rebuilds the list when the server replies.
 * UpdateView stores the chosen list in goodsList and in the goods list's data. GoodsItemRender
 * reads goodsList for each row, and OnTimer reads the listing that each row keeps in its own data.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using BrinoVex;
using UI_Auction;

namespace ILGame
{
public class AuctionReviewView : UIViewBase
{
    private UI_AuctionWindow window;
    private UI_AuctionReviewView view;
    private AuctionWindow logicWindow;

    private int curSelectedId = 0;

    public override void Init(GComponent ui, UIWindowBase logic)
    {
        base.Init(ui, logic);
        logicWindow = getWindow<AuctionWindow>();
        window = getUiWindow<UI_AuctionWindow>();
        view = ui as UI_AuctionReviewView;
        view.m_list_goods.itemRenderer = GoodsItemRender;
        view.m_list_category.onClickItem.Add(OnCategoryClick);
        view.m_list_goods.onClickItem.Add(OnGoodsItemClick);
    }
    
    public override  void AddListener()
    {
        // Rebuilds the list whenever the review data arrives, because Show only requests it.
        EventDispatcher.AddEventListener(EventID.Auction_ReviewList,UpdateView);
    }
    
    public override  void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Auction_ReviewList, UpdateView);
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseAuditList();
        UpdateView();
        view.m_list_category.onClickItem.Call(view.m_list_category.GetChildAt(0));
        view.m_list_category.selectedIndex = 0;
    }

    /// <summary>
    /// Returns until UpdateView has stored a non-empty list in the goods list's data. It then
    /// refreshes the countdown of every child row that holds a listing. The time controller shows
    /// page 1 while ReviewTime is above zero.
    /// </summary>
    public void OnTimer(Zero.FixedTimer fixedTimer)
    {
        if (view.m_list_goods.data == null)
        {
            return;
        }
        for (int i = 0; i < view.m_list_goods.numChildren; i++)
        {
            UI_Auction.UI_comdisplayItem item = view.m_list_goods.GetChildAt(i) as UI_Auction.UI_comdisplayItem;
            AuctionItemInfo info = item.data as AuctionItemInfo;
            if (info != null)
            {
                item.m_txt_times.SetVar("time", Utils.TimeHourMinuteSec(info.ReviewTime)).FlushVars();
                item.m_ctrl_time.selectedIndex = info.ReviewTime > 0 ? 1 : 0;
            }
        }
    }

    public override void Close()
    {
    }

    /// <summary>
    /// Reads goodsList, which UpdateView sets before it changes numItems. When largeTABID[0] is 2
    /// the row is a pet, resolved from the config's content id to a pet type and then to an enemy
    /// base through its former id. Any other value is an item. The coin icon comes from the first
    /// value of the first referencePricing row.
    /// </summary>
    void GoodsItemRender(int index, GObject obj)
    {
        List<AuctionItemInfo> list = goodsList;
        if (list != null && list.Count > 0)
        {
            view.m_ctrl_none.selectedIndex = 0;
            AuctionItemInfo info = list[index];
            if (info != null)
            {
                var item = obj as UI_Auction.UI_comdisplayItem;
                ConfigStockExchangeVO cfg = list[index].Config;
                if (cfg.largeTABID[0] == 2)
                {
                    ConfigPetTypeVO petVO = HotSingleton<ConfigPetTypeMgr>.Ins.getVO(cfg.contentOnShelves);
                    ConfigEnemyBaseVO enemyVO = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVOByFormerId(petVO.enemyBaseId);
                    var configItemData = new CommonConfigItemData();
                    configItemData.Creation(0, enemyVO.id, info.Num, 0, 0, true);
                    // A recycled row drops the tip handler of the item it showed before.
                    item.m_item.onClick.Clear();
                    logicWindow.setItemData(item.m_item, configItemData);
                    item.m_name.text = FGUIUtils.GetStringByLangID(petVO.name, true);
                }
                else
                {
                    ConfigItemVO itemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(cfg.contentOnShelves);
                    var itemData = new CommonConfigItemData();
                    itemData.Creation(cfg.contentOnShelves, 0, info.Num, 0, 0, false, false);
                    logicWindow.setItemData(item.m_item, itemData);
                    item.m_name.text = FGUIUtils.GetStringByLangID(itemVO.name, true);
                    // The handler is replaced each time the row is rendered, so a recycled row
                    // keeps a single tip handler for its current listing.
                    item.m_item.onClick.Set(context =>
                    {
                        context.StopPropagation();
                        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(info.ItemData.ConfigId, TipsType.RestsWindowBagItem, item.m_item, info.ItemData);
                    });
                }

                item.m_priceNum.text = info.Price.ToString();
                int coinType = cfg.referencePricing[0][0];
                item.m_coinIcon.icon = FGUIUtils.GetCoinUrl(coinType);
                // The listing is kept on the row for OnTimer and OnGoodsItemClick.
                item.data = info;
                item.m_ctrl_time.selectedIndex = info.ReviewTime > 0 ? 1 : 0;
                item.m_ctrl_myOrder.selectedIndex = info.IsOrder() ? 1 : 0;
                // The order count is written but hidden on each render.
                item.m_count.SetVar("num",info.OderCount.ToString()).FlushVars();
                item.m_count.visible = false;
            }
        }
        else
        {
            view.m_ctrl_none.selectedIndex = 1;
        }
    }

    /// <summary>
    /// Switching category rebuilds the list from the matching review list.
    /// </summary>
    private void OnCategoryClick(EventContext context)
    {
        UpdateView();
    }

    /// <summary>
    /// A tip appears only when the clicked row has no listing or its Num is 0. Other clicks have no
    /// effect here.
    /// </summary>
    private void OnGoodsItemClick(EventContext context)
    {
        GComponent com = context.data as GComponent;
        AuctionItemInfo info = com.data as AuctionItemInfo;
        if (info == null || info.Num == 0)
        {
            HotSingleton<TipsMgr>.Ins.ShowTips("没找到正在出售的商品！");
        }
    }

    /// <summary>
    /// Shared with GoodsItemRender, which indexes into it for each row.
    /// </summary>
    List<AuctionItemInfo> goodsList;
    int categoryKey = 0;
    int isCrossServer;
    public void UpdateView()
    {
        goodsList = view.m_list_category.selectedIndex == 0 ? HotSingleton<AuctionModel>.Ins.SellReviewList : HotSingleton<AuctionModel>.Ins.BuyReviewList;
        // An empty or null list sets the row count to zero and shows the "none" page.
        if (goodsList != null && goodsList.Count > 0)
        {
            view.m_list_goods.data = goodsList;
            view.m_list_goods.numItems = goodsList.Count;
            view.m_ctrl_none.selectedIndex = 0;
        }
        else
        {
            view.m_list_goods.numItems = 0;
            view.m_ctrl_none.selectedIndex = 1;
        }
    }
}
}
