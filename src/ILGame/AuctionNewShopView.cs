/*
 * Drives two tabs of an auction window built with FairyGUI: a sell tab that lists the player's
 * sellable items or pets and collects a quantity and unit price, and a shop tab that lists auction
 * goods filtered by view mode and by a category tree. Both tabs read their lists from the
 * AuctionModel singleton and redraw through FairyGUI virtual lists, whose renderers pull entries
 * from the list's data field. In the sell tab, picking an entry resets the limits first, then the
 * steppers and text fields move curNum and curPrice inside them, and canSell checks everything
 * before the sale is sent to the model or passed to the player search window. The shop tab
 * rebuilds its category tree on each Show and re-filters its goods whenever a tree node is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UI_Auction;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// Sell tab: one entry is selected at a time (goodsInfo), and the number and price fields edit
    /// curNum and curPrice within the limits that InitData copies from that entry.
    /// </summary>
    public class AuctionNewSellView : UIViewBase
    {
        /// <summary>
        /// Quantity bounds. curNum is clamped into them by the stepper buttons and when the number
        /// field loses focus.
        /// </summary>
        int minNum = 1;
        int maxNum = 1;
        int curNum = 1;
        long curPrice = 1;
        int MinPrice = 1;
        int MaxPrice = 1;
        float longPressInterval = 0.06f;

        private UI_AuctionNewWindow window;
        private UI_AuctionNewSellView view;
        private AuctionNewWindow logicWindow;

        private Item itemData;
        private AuctionItemInfo goodsInfo;

        ItemDetailCom itemDetailCom;
        PetDetailCom petDetailCom;

        List<AuctionItemInfo> itemList;

        List<AuctionItemInfo> sellingList;
        List<AuctionItemInfo> sellingAllList;

        /// <summary>
        /// Countdown labels for list rows whose RestTime was positive when they were rendered.
        /// UpdateView clears this list before each redraw and OnTimer ticks it.
        /// </summary>
        List<GTextField> listTxtTimes;

        public override void Init(GComponent ui, UIWindowBase logic)
        {
            base.Init(ui, logic);
            logicWindow = this.getWindow<AuctionNewWindow>();
            window = this.getUiWindow<UI_AuctionNewWindow>();
            view = ui as UI_AuctionNewSellView;
            InitPanel();
        }
        /// <summary>
        /// Either event rebuilds the whole list, so a bag or goods-list change also re-selects an
        /// entry and resets the entered number and price.
        /// </summary>
        public override void AddListener()
        {
            BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.BagList_Update, UpdateView);
            BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.Auction_GoodsList, UpdateView);
        }

        public override void RemoveListener()
        {
            BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.BagList_Update, UpdateView);
            BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.Auction_GoodsList, UpdateView);
        }

        /// <summary>
        /// Resets the limits for a newly selected listing. maxNum is the owned count for an item
        /// and 1 for a pet. curNum is reset to minNum here.
        /// </summary>
        private void InitData(AuctionItemInfo info)
        {
            // A null info changes nothing, so the previous limits stay in force.
            if (info != null)
            {
                minNum = 1;
                if (info.ItemData != null)
                {
                    maxNum = info.ItemData.Count;
                }
                else
                {
                    maxNum = 1;
                }
                curNum = minNum;
                // The chained assignment starts the price at the floor. For example, MinPrice 10
                // and MaxPrice 50 give curPrice 10.
                curPrice = MinPrice = info.MinPrice;
                MaxPrice = info.MaxPrice;
            }
        }

        /// <summary>
        /// Both controllers are reset first, so each opening starts on the item page unless pets
        /// are present.
        /// </summary>
        public override void Show(params object[] data)
        {
            view.m_ctrl_none.selectedIndex = 0;
            view.m_ctrl_type.selectedIndex = 0;
            // A non-empty pet list moves the view to the pet page before UpdateView reads
            // m_ctrl_type to choose its source list.
            if (BrinoVex.HotSingleton<AuctionModel>.Ins.PetCanSellList != null && BrinoVex.HotSingleton<AuctionModel>.Ins.PetCanSellList.Count > 0)
            {
                view.m_ctrl_type.selectedIndex = 1;
            }
            UpdateView();

            // Simulates a click on the first row so the detail panel and fields show that entry,
            // even if UpdateView had kept a different selection.
            if (view.m_list_items.numItems > 0)
            {
                view.m_list_items.onClickItem.Call(view.m_list_items.GetChildAt(0));
                view.m_list_items.selectedIndex = 0;
            }
        }

        public override void Close()
        {
        }

        /// <summary>
        /// Wires every control once when the view is set up. Show and UpdateView assume these
        /// handlers and the list renderer are already attached.
        /// </summary>
        private void InitPanel()
        {
            view.m_pageBtnList.onClickItem.Add(OnPageBtnClick);

            itemDetailCom = new ItemDetailCom();
            itemDetailCom.Init(view.m_itemDetail, logicWindow);

            petDetailCom = new PetDetailCom();
            petDetailCom.Init(view.m_cnt_petDetail.m_cnt_petDetail, logicWindow);

            view.m_btn_add.onClick.Add(OnAddClick);
            view.m_btn_add.data = 1;

            view.m_btn_sub.onClick.Add(OnSubClick);
            view.m_btn_sub.data = -1;

            view.m_btn_add_num.onClick.Add(OnAddNumClick);
            view.m_btn_add_num.data = 1;

            view.m_btn_sub_num.onClick.Add(OnSubNumClick);
            view.m_btn_sub_num.data = -1;

            // Holding a stepper button repeats the same handler as a single click, so a long press
            // walks the value and still respects the clamps.
            logicWindow.LongPressAdd(view.m_btn_add,false, longPressInterval, 1f, OnAddClick, null);
            logicWindow.LongPressAdd(view.m_btn_sub,false, longPressInterval, 1f, OnSubClick, null);
            logicWindow.LongPressAdd(view.m_btn_add_num, false, longPressInterval, 1f, OnAddNumClick, null);
            logicWindow.LongPressAdd(view.m_btn_sub_num,false, longPressInterval, 1f, OnSubNumClick, null);

            view.m_btn_sell.onClick.Add(OnSellClick);
            view.m_btn_sell_player.onClick.Add(OnSellToPlayerClick);

            view.m_list_items.itemRenderer = ItemRender;
            view.m_list_items.onClickItem.Add(OnItemClick);

            // onChanged only parses the raw text into curNum or curPrice. The values are written
            // back and, for the number, clamped on focus loss.
            view.m_txt_num.onChanged.Add(OnNumChanged);
            view.m_txt_price.onChanged.Add(OnPriceChanged);
            view.m_txt_num.onFocusOut.Add(OnNumFocusOut);
            view.m_txt_price.onFocusOut.Add(OnPriceFocusOut);
        }

        void ShowEmpty()
        {
            view.m_ctrl_none.selectedIndex = 1;
        }

        /// <summary>
        /// Page 0 is items and page 1 is pets. The empty state is first cleared, and ShowEmpty sets
        /// it again if the chosen list is missing or empty.
        /// </summary>
        private void OnPageBtnClick(EventContext context)
        {
            view.m_ctrl_none.selectedIndex = 0;
            switch (view.m_pageBtnList.selectedIndex)
            {
                case 0:
                    view.m_ctrl_type.selectedIndex = 0;
                    if (BrinoVex.HotSingleton<AuctionModel>.Ins.ItemCanSellList == null || BrinoVex.HotSingleton<AuctionModel>.Ins.ItemCanSellList.Count == 0)
                    {
                        ShowEmpty();
                    }
                    break;
                case 1:
                    view.m_ctrl_type.selectedIndex = 1;
                    if (BrinoVex.HotSingleton<AuctionModel>.Ins.PetCanSellList == null || BrinoVex.HotSingleton<AuctionModel>.Ins.PetCanSellList.Count == 0)
                    {
                        ShowEmpty();
                    }
                    break;
                default:
                    break;
            }            
            // After switching pages the view is rebuilt and the first row is clicked, the same
            // sequence Show uses.
            UpdateView();
            if (view.m_list_items.numItems > 0)
            {
                view.m_list_items.onClickItem.Call(view.m_list_items.GetChildAt(0));
                view.m_list_items.selectedIndex = 0;
            }
        }

        /// <summary>
        /// Always runs InitData before filling the detail panel, so choosing any entry, even the
        /// current one, discards the entered number and price.
        /// </summary>
        private void UpdateGoodsInfo(AuctionItemInfo info)
        {
            if (info != null)
            {
                InitData(info);
                // Pet entries go to the pet panel with PetData. Every other type goes to the item
                // panel with ItemData.
                if (info.Type == AuctionBaseType.TYPE_PET)
                {
                    petDetailCom?.Update(info.PetData);
                }
                else
                {
                    itemDetailCom.Update(info.ItemData);
                }
                // goodsInfo must be set before UpdateText, which writes nothing while goodsInfo is
                // null.
                goodsInfo = info;
                UpdateText();
            }
        }

        /// <summary>
        /// The row's data field holds its AuctionItemInfo, assigned in ItemRender.
        /// </summary>
        private void OnItemClick(EventContext context)
        {
            AuctionItemInfo info = (context.data as GComponent).data as AuctionItemInfo;
            UpdateGoodsInfo(info);
        }

        private void OnBackClick(EventContext context)
        {
            if (goodsInfo != null)
            {
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOffshelf(goodsInfo.Id);
            }
        }

        /// <summary>
        /// Reads from the list's data field, which UpdateView sets to itemList before changing
        /// numItems, so the index matches that list.
        /// </summary>
        private void ItemRender(int index, GObject obj)
        {
            AuctionItemInfo info = (view.m_list_items.data as List<AuctionItemInfo>)[index];

            UI_CntSellItem item = obj as UI_CntSellItem;

            CommonConfigItemData configItemData = new CommonConfigItemData();
            // Pets are shown by their enemy base id with a count of 1. Items use their config id
            // and owned count.
            if (info.Type == AuctionBaseType.TYPE_PET)
            {
                configItemData.Creation(0, info.EnemyBaseVO.id, 1);
            }
            else
            {
                configItemData.Creation(info.ItemData.ConfigId, 0, info.ItemData.Count);
                item.m_item.TryShowEquipMagicIcon(info.ItemData);
            }

            logicWindow.setItemData(item.m_item, configItemData);

            item.data = info;

            // Only rows with time left show the label and join listTxtTimes. Rows without time
            // left are skipped by OnTimer.
            item.m_time.visible = info.RestTime > 0;
            item.m_time.data = info;

            if (info.RestTime > 0)
            {
                listTxtTimes.Add(item.m_time);
            }
        }

        /// <summary>
        /// Checks run in order: the player may sell at all, an entry is selected, a pet meets its
        /// sale conditions, then the price is within the entry's MinPrice and MaxPrice. The first
        /// failure shows its own tip or window and returns false.
        /// </summary>
        bool canSell()
        {
            //是否允许售卖
            if (!HotSingleton<AuctionModel>.Ins.IsCanSellInAuction())
            {
                // The tip text is filled from the first row of the level requirement table before
                // being passed to the tips manager.
                string tips = string.Format(FGUIUtils.GetStringByLangID(30037, true), ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 0], ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 1]);
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(110643, new object[] { tips });
                return false;
            }
            if (goodsInfo == null) return false;

            if (goodsInfo != null)
            {
                if (goodsInfo.Type == AuctionBaseType.TYPE_PET)
                {
                    if (!goodsInfo.canPetSellInAuction)
                    {
                        Singleton<WindowManager>.Instance.Open<AuctionSellConditionWindow>(goodsInfo);
                        return false;
                    }
                }

                // The bounds are read again from goodsInfo here. This matters because the typed
                // price in OnPriceChanged is never clamped.
                if (curPrice < goodsInfo.MinPrice)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180033, () => { }, null, goodsInfo.Name, goodsInfo.MinPrice);
                    return false;
                }

                if (curPrice > goodsInfo.MaxPrice)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180034, () => { }, null, goodsInfo.Name, goodsInfo.MaxPrice);
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Uses the same checks as a system sale, then hands the entry, price and count to the
        /// player search window instead of selling directly.
        /// </summary>
        private void OnSellToPlayerClick(EventContext context)
        {
            if (canSell())
            {
                //这时候 不管是物品还是宠物，可以直接寄售
                Singleton<WindowManager>.Instance.Open<SearchPlayerWindow>(goodsInfo, curPrice, curNum);
            }
        }

        /// <summary>
        /// Sends the sale with the current price and count. The final argument is 0 for this path.
        /// </summary>
        private void OnSellClick(EventContext context)
        {
            //寄售给系统
            if (canSell())
            {
                //这时候 不管是物品还是宠物，可以直接寄售
                HotSingleton<AuctionModel>.Ins.Sell(goodsInfo, curPrice, curNum, 0);
            }
        }

        /// <summary>
        /// Steps the quantity by one and clamps it. For example, with maxNum 3 and curNum 3, adding
        /// gives 4, which is clamped back to 3.
        /// </summary>
        private void OnAddNumClick(EventContext context)
        {
            GObject sender = context.sender as GObject;

            int addValue = 1;
            curNum += addValue;
            curNum = Mathf.Clamp(curNum, minNum, maxNum);
            UpdateText();
        }

        private void OnSubNumClick(EventContext context)
        {
            GObject sender = context.sender as GObject;

            int addValue = -1;
            curNum += addValue;
            curNum = Mathf.Clamp(curNum, minNum, maxNum);
            UpdateText();
        }

        /// <summary>
        /// Price steps by one and is kept inside MinPrice and MaxPrice through clamp.
        /// </summary>
        private void OnAddClick(EventContext context)
        {
            GObject sender = context.sender as GObject;

            int addValue = 1;
            curPrice += addValue;
            curPrice = clamp(curPrice, MinPrice, MaxPrice);
            UpdateText();
        }

        private void OnSubClick(EventContext context)
        {
            GObject sender = context.sender as GObject;

            int addValue = -1;
            curPrice += addValue;
            curPrice = clamp(curPrice, MinPrice, MaxPrice);
            UpdateText();
        }

        /// <summary>
        /// Returns min when curPrice is below it, max when curPrice is above it, and value
        /// otherwise. Each caller passes curPrice as value, so with MinPrice 10 and MaxPrice 50, a
        /// price of 51 becomes 50.
        /// </summary>
        long clamp(long value, long min, long max)
        {
            if (curPrice < min)
            {
                return min;
            }

            if (curPrice > max)
            {
                return max;
            }
            return value;
        }

        /// <summary>
        /// An empty field keeps the last price. Text that will not parse sets curPrice to 0,
        /// because TryParse writes 0 to its out argument on failure.
        /// </summary>
        private void OnPriceChanged(EventContext context)
        {
            string content = view.m_txt_price.text;
            if (!string.IsNullOrEmpty(content))
            {
                long.TryParse(content, out curPrice);
            }
        }

        /// <summary>
        /// Same as the price field. For example, typing "abc" sets curNum to 0, and losing focus
        /// then clamps it to minNum.
        /// </summary>
        private void OnNumChanged(EventContext context)
        {
            string content = view.m_txt_num.text;
            if (!string.IsNullOrEmpty(content))
            {
                int.TryParse(content, out curNum);
            }
        }

        private void OnPriceFocusOut(EventContext context)
        {
            UpdateText();
        }

        /// <summary>
        /// Clamps a typed quantity on focus loss. For example, typing 9 with maxNum 5 leaves 5 in
        /// the field.
        /// </summary>
        private void OnNumFocusOut(EventContext context)
        {
            curNum = Mathf.Clamp(curNum, minNum, maxNum);
            UpdateText();
        }

        /// <summary>
        /// Writes the fields back from curNum and curPrice. The recommended price shown is
        /// MinPrice, the floor taken from the selected entry.
        /// </summary>
        private void UpdateText()
        {
            if (goodsInfo != null)
            {
                view.m_txt_num.text = curNum.ToString();
                view.m_txt_price.text = curPrice.ToString();

                view.m_txt_recommon.SetVar("price", MinPrice.ToString()).FlushVars();
            }
        }

        /// <summary>
        /// Chooses the source list from m_ctrl_type. Any other index keeps the previous itemList.
        /// </summary>
        private void UpdateView()
        {
            switch (view.m_ctrl_type.selectedIndex)
            {
                case 0:
                    itemList = BrinoVex.HotSingleton<AuctionModel>.Ins.ItemCanSellList;
                    break;
                case 1:
                    itemList = BrinoVex.HotSingleton<AuctionModel>.Ins.PetCanSellList;
                    break;
                default:
                    break;
            }

            //显示售卖物品
            if (itemList != null && itemList.Count > 0)
            {
                // The timer list is created or emptied before numItems is set, because setting
                // numItems makes ItemRender add labels to it.
                if (listTxtTimes == null)
                {
                    listTxtTimes = new List<GTextField>();
                }
                listTxtTimes.Clear();

                view.m_list_items.data = itemList;
                view.m_list_items.numItems = itemList.Count;

                // Tries to keep the previous selection by matching ItemData.Id. Pets have no
                // ItemData, so they never match and always fall back to the first entry.
                bool isFind = false;
                for (int i = 0; i < itemList.Count; i++)
                {
                    var item = itemList[i];
                    if(goodsInfo != null && item.ItemData != null && goodsInfo.ItemData != null)
                    {
                        if (item.ItemData.Id == goodsInfo.ItemData.Id)
                        {
                            isFind = true;
                            UpdateGoodsInfo(item);
                            break;
                        }
                    }
                }

                // When there is no match, the first entry becomes both the selected row and
                // goodsInfo.
                if (!isFind)
                {
                    goodsInfo = itemList[0];
                    view.m_list_items.selectedIndex = 0;
                    UpdateGoodsInfo(goodsInfo);
                }
            }
            else
            {
                // With nothing to sell, the selection is dropped, so UpdateText leaves the fields
                // unchanged and canSell refuses.
                view.m_list_items.numItems = 0;
                goodsInfo = null;
            }

            UpdateText();

            // The empty panel follows the rendered row count, so it also shows when the page's
            // list exists but is empty.
            if (view.m_list_items.numItems == 0)
            {
                ShowEmpty();
            }
            else
            {
                view.m_ctrl_none.selectedIndex = 0;
            }
        }

        /// <summary>
        /// Refreshes only the labels collected during the last render, reading RestTime from each
        /// label's AuctionItemInfo so they hide once it reaches zero.
        /// </summary>
        public void OnTimer(FixedTimer fixedTimer)
        {
            if (listTxtTimes == null) return;
            for (int i = 0; i < listTxtTimes.Count; i++)
            {
                var item = listTxtTimes[i];
                if (item != null)
                {
                    int restTime = (item.data as AuctionItemInfo).RestTime;
                    item.visible = restTime > 0;
                    item.SetVar("time", BrinoVex.HotSingleton<AuctionModel>.Ins.GetTimeString(restTime)).FlushVars();
                }
            }
        }
    }

    /// <summary>
    /// Shop tab: shows auction goods for the current AuctionViewType, filtered by categoryKey,
    /// where 0 means all categories, together with a category tree whose one top node holds a leaf
    /// per category.
    /// </summary>
    public class AuctionNewShopView : UIViewBase
    {
        private UI_AuctionNewWindow window;
        private UI_AuctionNewShopView view;
        private AuctionNewWindow logicWindow;

        bool isHas = false;
        int curSelectedId = 0;

        /// <summary>
        /// categoryList is the filtered result of refreshCategory. goodsList points to the same
        /// list once it is non-empty.
        /// </summary>
        List<AuctionItemInfo> categoryList;
        List<AuctionItemInfo> goodsList;
        int categoryKey = 0;//分类关键字


        /// <summary>
        /// Set from Show's argument and kept between shows when no single argument is passed.
        /// </summary>
        AuctionViewType viewType;

        //频道树节点
        private Dictionary<int, GTreeNode> mTopNodeDic;
        //子节点
        private Dictionary<int, List<GTreeNode>> mSubNodesDic;

        Dictionary<int, List<AuctionItemInfo>> subList;

        List<int> categoryKeys;
        List<int> mainMenus;
        /// <summary>
        /// The tree dictionaries are keyed by the top menu values. mainMenus holds one value, which
        /// is also passed as a language id for the top node's title.
        /// </summary>
        public AuctionNewShopView()
        {
            mTopNodeDic = new Dictionary<int, GTreeNode>();
            mSubNodesDic = new Dictionary<int, List<GTreeNode>>();
            subList = new Dictionary<int, List<AuctionItemInfo>>();
            mainMenus = new List<int>() { 10015 };
        }

        public override void Init(GComponent ui, UIWindowBase logic)
        {
            base.Init(ui, logic);
            logicWindow = this.getWindow<AuctionNewWindow>();
            window = this.getUiWindow<UI_AuctionNewWindow>();
            view = ui as UI_AuctionNewShopView;

            view.m_list_goods.itemRenderer = GoodsItemRender;
            view.m_list_goods.onClickItem.Add(OnGoodsItemClick);

            //左侧类型分类初始化
            view.m_list_category.treeNodeRender = renderTreeNode;
            view.m_list_category.onClickItem.Add(onClickNode);
        }
        public override void AddListener()
        {

        }

        public override void RemoveListener()
        {

        }

        /// <summary>
        /// Each opening resets the filter to all categories, refreshes the model's grouped lists
        /// and then snapshots their keys for UpdateSubs.
        /// </summary>
        public override void Show(params object[] data)
        {
            base.Show(data);
            categoryKey = 0;
            // Only a call with exactly one argument changes viewType.
            if (data != null && data.Length == 1)
            {
                viewType = ((AuctionViewType)data[0]);
            }

            HotSingleton<AuctionModel>.Ins.RefreshAuctionItemInfoList(false, false);
            categoryKeys = HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic.Keys.ToList<int>();

            //关闭所有叶子节点
            removeAllSubNodes();
            //判断类型id配置分类有几个
            createNode();
            // Old tree nodes must be removed before createNode adds new ones, or the top node and
            // its leaves would be duplicated on every Show.
            UpdateView();
        }

        /// <summary>
        /// Rebuilds categoryList for the current viewType. Shop and Collected first ask the model
        /// to refresh with different flags. The SellList case reads the player's own listings
        /// without a refresh.
        /// </summary>
        private void refreshCategory()
        {
            switch (viewType)
            {
                case AuctionViewType.Shop:
                    //显示拍卖行所有商品
                    HotSingleton<AuctionModel>.Ins.RefreshAuctionItemInfoList(false, true);

                    if (categoryKey == 0)
                    {
                        //所有分类
                        categoryList = HotSingleton<AuctionModel>.Ins.AllAuctionItemInfoList(true);
                    }
                    else//特定分类
                    {
                        if (HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic.ContainsKey(categoryKey))
                        {
                            categoryList = HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic[categoryKey];
                        }
                        else
                        {
                            categoryList = null;
                        }
                    }
                    break;
                // A non-zero key filters the collected goods with FindAll, which returns a new
                // list. A zero key uses CollectList itself.
                case AuctionViewType.Collected:
                    //收藏看到拍卖行中所有收藏商品
                    HotSingleton<AuctionModel>.Ins.RefreshAuctionItemInfoList(true, true);

                    if (categoryKey == 0)
                    {
                        //显示全部收藏
                        categoryList = HotSingleton<AuctionModel>.Ins.CollectList;
                    }
                    else//特定分类
                    {

                        if (HotSingleton<AuctionModel>.Ins.CollectList != null)
                        {
                            categoryList = HotSingleton<AuctionModel>.Ins.CollectList.FindAll((x) =>
                            {
                                return x.Type == categoryKey;
                            });
                        }
                        else
                        {
                            categoryList = null;
                        }
                    }
                    break;
                // Listings are looked up by the local player's role id and filtered by Type the
                // same way as in the collected case.
                case AuctionViewType.SellList:
                    int myRoleId = HotSingleton<PlayerModel>.Ins.PlayerData.RoleId;
                    var list = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosByRoldId(myRoleId);
                    if (categoryKey == 0)
                    {
                        categoryList = list;
                    }
                    else
                    {
                        if (list != null)
                        {
                            categoryList = list.FindAll((x) =>
                            {
                                return x.Type == categoryKey;
                            });
                        }
                        else
                        {
                            categoryList = null;
                        }
                    }

                    break;
                // An unknown view type leaves categoryList as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the countdown only while it is positive. Values above 86400, a day in seconds, use
        /// the day format, and smaller values use hours, minutes and seconds.
        /// </summary>
        private void updateCountDown()
        {
            if (HotSingleton<AuctionModel>.Ins.CountDown > 0)
            {
                view.m_ctrl_time.selectedIndex = 1;
                if (HotSingleton<AuctionModel>.Ins.CountDown > 86400)
                {
                    view.m_txt_countdown.text = Utils.TimeFormat(HotSingleton<AuctionModel>.Ins.CountDown, Utils.TimeFormatFlags.Day);
                }
                else
                {
                    view.m_txt_countdown.text = Utils.TimeHourMinuteSec(HotSingleton<AuctionModel>.Ins.CountDown, false);
                }
            }
            else
            {
                view.m_ctrl_time.selectedIndex = 0;
            }
        }
        /// <summary>
        /// Redraws the countdown each tick, then updates the time text and time state of every
        /// rendered goods row from its info.Time.
        /// </summary>
        public void OnTimer(FixedTimer fixedTimer)
        {
            updateCountDown();
            if (view.m_list_goods.data == null) return;
            for (int i = 0; i < view.m_list_goods.numChildren; ++i)
            {
                UI_comdisplayItem item = view.m_list_goods.GetChildAt(i) as UI_comdisplayItem;
                AuctionItemInfo info = item.data as AuctionItemInfo;
                if (info != null)
                {
                    // The null-coalescing fallback keeps SetVar from receiving a null string.
                    item.m_txt_times.SetVar("time", Utils.TimeHourMinuteSec(info.Time, false)??"").FlushVars();
                    item.m_ctrl_time.selectedIndex = info.Time > 0 ? 1 : 0;
                }
            }
        }

        public override void Close()
        {
        }

        /// <summary>
        /// Each row draws from the list's data field. An empty or missing list switches the view to
        /// its empty state instead.
        /// </summary>
        private void GoodsItemRender(int index, GObject obj)
        {
            List<AuctionItemInfo> list = view.m_list_goods.data as List<AuctionItemInfo>;
            if (list != null && list.Count > 0)
            {//显示数据

                view.m_ctrl_none.selectedIndex = 0;

                AuctionItemInfo info = list[index];
                if (info != null)
                {
                    UI_comdisplayItem item = obj as UI_comdisplayItem;

                    ConfigStockExchangeVO config = list[index].Config;
                    // A row without config shows an error tip and returns early, leaving the
                    // reused row with what it showed before.
                    if (list[index].Config == null)
                    {
                        HotSingleton<TipsMgr>.Ins.ShowTips("数据有误", TipsViewType.WordTips);
                        return;
                    }
                    int itemType = list[index].Type;

                    // Rows are reused by the virtual list, so the old click handler is cleared
                    // before deciding whether this row gets an item tip.
                    item.m_item.onClick.Clear();
                    if (itemType == AuctionBaseType.TYPE_PET)
                    {

                        // For pets, contentOnShelves is looked up as a pet type, and that type's
                        // enemy base supplies the icon data.
                        ConfigPetTypeVO petTypeVO = HotSingleton<ConfigPetTypeMgr>.Ins.getVO(config.contentOnShelves);

                        ConfigEnemyBaseVO enemyBaseVO = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVOByFormerId(petTypeVO.enemyBaseId);

                        CommonConfigItemData configItemData = new CommonConfigItemData();
                        configItemData.Creation(0, enemyBaseVO.id, info.Num);

                        logicWindow.setItemData(item.m_item, configItemData);

                        item.m_name.text = FGUIUtils.GetStringByLangID(petTypeVO.name, true);
                    }
                    else
                    {
                        ConfigItemVO itemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(config.contentOnShelves);

                        CommonConfigItemData configItemData = new CommonConfigItemData();
                        configItemData.Creation(config.contentOnShelves, 0, info.Num);

                        logicWindow.setItemData(item.m_item, configItemData);

                        item.m_name.text = FGUIUtils.GetStringByLangID(itemVO.name, true);


                        item.m_item.onClick.Add((context) =>
                        {
                            // Stopping propagation keeps the icon click from also reaching the
                            // list's onClickItem, which would open the buy or take-down window.
                            context.StopPropagation();
                            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(info.ItemData.ConfigId, TipsType.RestsWindowBagItem, item.m_item, info.ItemData);
                        });
                    }

                    item.m_item.TryShowEquipMagicIcon(info.ItemData);

                    item.m_priceNum.text = info.Price.ToString() + "";
                    // The coin icon uses the first value of the first referencePricing entry.
                    int coinId = config.referencePricing[0][0];

                    item.m_coinIcon.icon = coinId.GetCoinUrl();
                    
                    item.data = info;

                    item.m_ctrl_time.selectedIndex = info.Time > 0 ? 1 : 0;

                    item.m_ctrl_myOrder.selectedIndex = info.IsOrder() ? 1 : 0;
                    item.m_count.SetVar("num", info.OderCount.ToString() + "").FlushVars();

                }
            }
            else
            {//空列表
                view.m_ctrl_none.selectedIndex = 1;
            }
        }

        /// <summary>
        /// Entries with Num 0 count as nothing for sale. The player's own listing opens the
        /// take-down window, and anyone else's opens the buy window.
        /// </summary>
        private void OnGoodsItemClick(EventContext context)
        {
            AuctionItemInfo info = (context.data as GComponent).data as AuctionItemInfo;

            if (info != null && info.Num != 0)
            {
                if (info.IsMySelf)//自己
                {
                    Singleton<WindowManager>.Instance.Open<AuctionNewOffSellWindow>(info);
                }
                else
                {
                    Singleton<WindowManager>.Instance.Open<AuctionNewBuyWindow>(info);
                }
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowTips("没找到正在出售的商品！", TipsViewType.WordTips);
            }
        }

        /// <summary>
        /// Refreshes the countdown and filter, then either shows the empty state or binds the
        /// sorted list.
        /// </summary>
        public void UpdateView()
        {
            updateCountDown();
            refreshCategory();
            if (categoryList == null || categoryList.Count == 0)
            {
                view.m_list_goods.numItems = 0;
                view.m_ctrl_none.selectedIndex = 1;
                return;
            }

            // List.Sort works in place. When categoryList is the model's own list, such as a
            // dictionary entry or CollectList, the model's order changes too. The type sort runs
            // last.
            categoryList.Sort((a, b) => b.Price.CompareTo(a.Price));//按价格排序
            categoryList.Sort((a, b) => a.Type.CompareTo(b.Type));//按类型排序

            goodsList = categoryList;
            if (goodsList != null && goodsList.Count > 0)
            {
                view.m_list_goods.data = goodsList;
                view.m_list_goods.numItems = goodsList.Count;
                view.m_ctrl_none.selectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds a leaf under the given top node and records it so it can be removed later. It needs
        /// createNode to have set up both dictionary entries for that key.
        /// </summary>
        private GTreeNode addSub(int taskType, object data)
        {
            GTreeNode node = new GTreeNode(false, "ui://h3h6a5f0r1xcbkm");//添加叶子节点
            node.data = data;
            mTopNodeDic[taskType].AddChild(node);
            mSubNodesDic[taskType].Add(node);
            return node;
        }

        /// <summary>
        /// Creates one expanded top node for each mainMenus value and a fresh leaf list for it,
        /// then fills the leaves from the snapshot of category keys.
        /// </summary>
        private void createNode()
        {
            for (int i = 0; i < mainMenus.Count; ++i)
            {
                GTreeNode topNode = new GTreeNode(true, "ui://h3h6a5f0r1xcbkk");
                topNode.data = mainMenus[i];
                view.m_list_category.rootNode.AddChild(topNode);//添加枝节点
                mTopNodeDic[mainMenus[i]] = topNode;
                mSubNodesDic[mainMenus[i]] = new List<GTreeNode>();
                topNode.expanded = true;
            }

            UpdateSubs();
        }

        //渲染树节点
        private void renderTreeNode(GTreeNode node, GComponent obj)
        {
            // Folder nodes hold a language id for their title. Leaf nodes hold a category's item
            // list and take their title from its first entry's CategoryName.
            if (node.isFolder)
            {
                UI_Public.UI_TreeNewItem item = obj as UI_Public.UI_TreeNewItem;

                int id = (int)node.data;
                item.title = FGUIUtils.GetStringByLangID(id, true);
            }
            else
            {
                UI_Public.UI_TreeSubNewItem item = obj as UI_Public.UI_TreeSubNewItem;

                item.m_isShowHeadCon.selectedIndex = 1;
                item.m_ctrl_done.selectedIndex = 0;
                if (node.data is List<AuctionItemInfo>)
                {
                    List<AuctionItemInfo> menuInfo = node.data as List<AuctionItemInfo>;
                    AuctionItemInfo itemInfo = menuInfo[0];
                    item.m_titleText.text = itemInfo.CategoryName;

                }
            }
        }

        /// <summary>
        /// Clicking the top node leaves categoryKey at 0, which shows all categories. Clicking a
        /// leaf filters by the Type of the first entry in its list.
        /// </summary>
        private void onClickNode(EventContext context)
        {
            GTreeNode node = ((GObject)context.data).treeNode;

            categoryKey = 0;

            if (node.data is List<AuctionItemInfo>)
            {
                List<AuctionItemInfo> menuInfo = node.data as List<AuctionItemInfo>;
                AuctionItemInfo itemInfo = menuInfo[0];
                categoryKey = itemInfo.Type;
            }
            UpdateView();
        }

        /// <summary>
        /// Only keys whose list is still present and non-empty get a leaf. Every leaf goes under
        /// the first top menu.
        /// </summary>
        public void UpdateSubs()
        {
            //根据一级分类randerid 查询二级
            for (int i = 0; i < categoryKeys.Count; i++)
            {
                int categoryKey = categoryKeys[i];
                if (HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic.ContainsKey(categoryKey))
                {
                    List<AuctionItemInfo> auctionItemInfos = HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic[categoryKey];
                    if (auctionItemInfos != null && auctionItemInfos.Count > 0)
                    {
                        GTreeNode subNode = addSub(mainMenus[0], auctionItemInfos);
                        subNode.data = auctionItemInfos;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves are removed first because removeSubNodesByTaskType looks up the top node in
        /// mTopNodeDic, which is cleared only after the loop.
        /// </summary>
        private void removeAllSubNodes()
        {
            for (int i = 0; i < mainMenus.Count; ++i)
            {
                int taskType = mainMenus[i];
                removeSubNodesByTaskType(taskType);
                if (mTopNodeDic.ContainsKey(taskType))
                {
                    view.m_list_category.rootNode.RemoveChild(mTopNodeDic[taskType]);
                }
            }
            // mSubNodesDic keeps its now-empty lists until createNode replaces them.
            mTopNodeDic.Clear();
        }

        /// <summary>
        /// Returns early when no leaves were ever recorded for this key, for example on the first
        /// Show.
        /// </summary>
        private void removeSubNodesByTaskType(int mainType)
        {
            if (mSubNodesDic.Count == 0 || !mSubNodesDic.ContainsKey(mainType)) return;
            foreach (var node in mSubNodesDic[mainType])
            {
                mTopNodeDic[mainType].RemoveChild(node);
            }
            mSubNodesDic[mainType].Clear();
        }
    }
}
