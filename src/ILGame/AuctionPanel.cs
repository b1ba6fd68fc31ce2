/*
 * Drives two panels of an auction window from the data held in AuctionModel. AuctionShopView
 * browses in three levels: a category, then a sub-category, then the goods of that sub-category.
 * Each choice rebuilds a grouping of the category's entries and redraws a FairyGUI list, whose
 * renderers fake clicks on the first row to choose a default. AuctionStallView lists the goods of
 * the player's own stall or of another player's stall. Choosing an entry fills the detail pane and
 * a quantity stepper, and the buy, collect and pre-order buttons send requests through the
 * proxies. Each view's OnTimer rewrites the countdown text from the current Time values when it is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ProtoVO;
using UI_Auction;
using UnityEngine;
using UnityEngine.Video;
using BrinoVex;
using Task = System.Threading.Tasks.Task;
using UniRx;
using Zero;

namespace ILGame
{
    /// <summary>
    /// Uses m_ctrl_goods to switch levels: index 0 shows the sub-category list (m_list_items) and
    /// index 1 shows the goods list (m_list_goods). m_ctrl_none index 1 shows the empty state.
    /// </summary>
    public class AuctionShopView : UIViewBase
    {
        private UI_AuctionWindow window;
        private UI_AuctionShopView view;
        private AuctionWindow logicWindow;

        //是否只显示有库存的商品
        private bool isHas = false;
        private int curSelectedId = 0;
        /// <summary>
        /// Rebuilt on every refreshCategory call. Key 0 holds the whole current category and every
        /// other key is a largeTABID[1] value, which groups the entries sharing that sub-tab.
        /// </summary>
        private Dictionary<int, List<AuctionItemInfo>> subList = new Dictionary<int, List<AuctionItemInfo>>();
        private List<AuctionItemInfo> categoryList = null;
        private List<AuctionItemInfo> goodsList = null;
        /// <summary>
        /// The key of the selected category tab; 0 means the collection list (CollectList) rather
        /// than an AuctionItemInfoDic entry.
        /// </summary>
        private int categoryKey = 0;
        private bool isDisplayGoods;//是否是显示有泡泡的
        private int isCrossServer = 0;
        
        /// <summary>
        /// The subList key picked in OnItemClick. UpdateView uses it to choose the goods shown at
        /// level 1.
        /// </summary>
        private int curSubKey = 0;
        /// <summary>
        /// The AuctionItemInfoDic keys plus 0, sorted ascending, with one entry per category tab in
        /// list order.
        /// </summary>
        private List<int> categoryKeys;
        /// <summary>
        /// Only binds renderers and click handlers. No list is filled until Show sets numItems.
        /// </summary>
        public override void Init(GComponent ui, UIWindowBase logic)
        {
            base.Init(ui, logic);
            logicWindow = this.getWindow<AuctionWindow>();
            window = getUiWindow<UI_AuctionWindow>();
            view = ui as UI_AuctionShopView;
            view.m_list_category.itemRenderer = CategoryRender;
            view.m_list_items.itemRenderer = ItemRender;
            view.m_list_goods.itemRenderer = GoodsItemRender;
            view.m_list_category.onClickItem.Add(OnCategoryClick);
            view.m_list_items.onClickItem.Add(OnItemClick);
            view.m_list_goods.onClickItem.Add(OnGoodsItemClick);
            view.m_btn_select.onClick.Add(OnSelectClick);
        }

        public override void AddListener()
        {
        }

        public override void RemoveListener()
        {
        }

        /// <summary>
        /// Expects data as [int, bool]. With any other length, the isCrossServer and isDisplayGoods
        /// values from the previous Show are kept, and arguments of other types make the casts
        /// throw.
        /// </summary>
        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data != null && data.Length == 2)
            {
                this.isCrossServer = (int)data[0];
                this.isDisplayGoods = (bool)data[1];
            }
            // Refreshes the model before its keys are read, so the tabs match the current
            // isDisplayGoods filter.
            HotSingleton<AuctionModel>.Ins.RefreshAuctionItemInfoList(isDisplayGoods);
            
            categoryKeys = HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic.Keys.ToList();
            
            // Key 0 is the collection tab. If the dictionary keys are positive, it sorts to the
            // front, e.g. keys {3, 1} become [3, 1, 0] and then [0, 1, 3].
            categoryKeys.Add(0);
            categoryKeys.Sort((left, right) =>
            {
                return left - right;
            });
            // Setting numItems renders every tab through CategoryRender. Rendering row 0 fires a
            // click on it, so OnCategoryClick runs for the first tab before Show returns.
            view.m_list_category.numItems = categoryKeys.Count;
            view.m_list_category.selectedIndex = 0;
            view.m_list_category.ResizeToFit();
        }

        /// <summary>
        /// Asks the model to refresh with both filters, then picks categoryList (the collection for
        /// key 0, the dictionary entry otherwise, or null) and regroups it into subList.
        /// </summary>
        private void refreshCategory()
        {
            HotSingleton<AuctionModel>.Ins.RefreshAuctionItemInfoList(isDisplayGoods,isHas);
            if (categoryKey == 0)
            {
                categoryList = HotSingleton<AuctionModel>.Ins.CollectList;
            }
            else if (HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic.ContainsKey(categoryKey))
            {
                categoryList = HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic[categoryKey];
            }
            else
            {
                categoryList = null;
            }
            // When the category is empty or unknown, subList is cleared and this returns.
            // UpdateView then sees the empty categoryList and shows the "none" state.
            if (categoryList == null || categoryList.Count == 0)
            {
                subList.Clear();
                return;
            }
            var list = categoryList;
            AuctionItemInfo data1 = list[0];
            subList.Clear();
            if (list != null && list.Count > 0)
            {
                // Key 0 keeps the whole category so the sub list can offer an "all" row.
                subList[0] = list;
            }
            for (int i = 0; i < list.Count; i++)
            {
                AuctionItemInfo data = list[i];
                if (data != null)
                {
                    // The second largeTABID element is the sub-tab id. For example, entries with
                    // largeTABID [5,2], [5,2] and [5,7] give subList {0: all three, 2: two
                    // entries, 7: one entry}.
                    int subId = data.Config.largeTABID[1];
                    AddSub(subId, data);
                }
            }
        }

        /// <summary>
        /// Returns early until the goods list has been given data. Otherwise it rewrites the
        /// countdown text and the time controller of every goods row whose data is an
        /// AuctionItemInfo.
        /// </summary>
        public void OnTimer(FixedTimer fixedTimer)
        {
            if (view.m_list_goods.data == null)
                return;
            for (int i = 0; i < view.m_list_goods.numChildren; i++)
            {
                UI_comdisplayItem item = view.m_list_goods.GetChildAt(i) as UI_comdisplayItem;
                AuctionItemInfo data = item.data as AuctionItemInfo;
                if (data != null)
                {
                    item.m_txt_times.SetVar("time", Utils.TimeHourMinuteSec(data.Time))
                        .FlushVars();
                    // Index 1 shows the timer state while Time is above zero, and index 0 shows it
                    // once the countdown has run out.
                    item.m_ctrl_time.selectedIndex = data.Time > 0 ? 1 : 0;
                }
            }
        }
        
        /// <summary>
        /// Only the grouping is dropped. categoryKey, curSubKey and the filters carry over to the
        /// next Show.
        /// </summary>
        public override void Close()
        {
            subList.Clear();
        }

        /// <summary>
        /// Key 0 gets a fixed language string. Other keys take the largeTABName[0] of the first
        /// entry in their list, and an empty list leaves the title unchanged.
        /// </summary>
        public void CategoryRender(int index, GObject obj)
        {
            GButton btn = obj as GButton;
            int key = categoryKeys[index];
            if (key == 0)
                btn.title = FGUIUtils.GetStringByLangID(110632,true);
            else
            {
                if (HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic.ContainsKey(key))
                {
                    List<AuctionItemInfo> list = HotSingleton<AuctionModel>.Ins.AuctionItemInfoDic[key];
                    obj.visible = true;
                    if (list != null && list.Count > 0)
                    {
                        AuctionItemInfo data = list[0];

                        btn.title = FGUIUtils.GetStringByLangID(data.Config.largeTABName[0],true);
                    }
                }
            }

            // OnCategoryClick reads the category key back from here.
            obj.data = key;
            if (index == 0)
            {
                // Fires every time row 0 is rendered, so each refill of the tabs reselects the
                // first category.
                view.m_list_category.onClickItem.Call(btn);
            }
                
                
        }
        
        /// <summary>
        /// Reads the sorted key list that UpdateView stored in m_list_items.data. Keys missing from
        /// subList leave the row untouched.
        /// </summary>
        public void ItemRender(int index, GObject obj)
        {
            UI_composeItem item = obj as UI_composeItem;
            int key = (view.m_list_items.data as List<int>)[index];
            if (subList.ContainsKey(key))
            {
                view.m_ctrl_none.selectedIndex = 0;
                List<AuctionItemInfo> list = subList[key];
                if (list != null && list.Count > 0)
                {
                    // The count comes from the model for the whole row list, under the same
                    // isDisplayGoods flag used when filtering.
                    int num = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfoListSellNum(list,isDisplayGoods);
                    // Rows can be reused, and pet rows scale the icon to 2, so the scale is reset
                    // to 1 before each fill.
                    item.m_item.GetChild("itemIcon").SetScale(1, 1);
                    if (key == 0)
                    {
                        // The key 0 row is the "all" entry: a fixed name, a fixed icon id and the
                        // count over the whole category.
                        item.m_name.text = FGUIUtils.GetStringByLangID(10015,true);
                        item.m_level.SetVar("num", num.ToString()).FlushVars();
                        FGUIUtils.ShowItemIcon(item.m_item.GetChild("itemIcon") as GLoader, 57568, IconType.PropItem);
                    }
                    else
                    {
                        AuctionItemInfo data = list[0];
                        if (data != null)
                        {
                            ConfigStockExchangeVO configInfo = data.Config;
                            item.m_name.text = FGUIUtils.GetStringByLangID(configInfo.largeTABName[1],true);
                            item.m_level.SetVar("num", num.ToString()).FlushVars();
                            
                            // A largeTABID[0] of 2 marks pet entries, whose icon string goes to
                            // the PetItem loader at double scale. Other icons are parsed as ints,
                            // and int.Parse throws on a non-numeric string.
                            if (configInfo.largeTABID[0] == 2)
                            {
                                item.m_item.GetChild("itemIcon").SetScale(2, 2);
                                FGUIUtils.ShowItemIcon(item.m_item.GetChild("itemIcon") as GLoader, configInfo.icon, IconType.PetItem);
                            }
                            else
                            {
                                FGUIUtils.ShowItemIcon(item.m_item.GetChild("itemIcon") as GLoader, int.Parse(configInfo.icon), IconType.PropItem);
                            }
                        }
                    }
                    // OnItemClick reads the sub key back from here.
                    item.data = key;
                }
                
                // Only in the collection category does row 0 click itself, which jumps straight to
                // the goods of key 0.
                if (categoryKey == 0)
                {
                    if (index == 0)
                    {
                        view.m_list_items.onClickItem.Call(item);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the goods list that UpdateView stored in m_list_goods.data. An empty or missing
        /// list switches to the "none" state instead of filling the row.
        /// </summary>
        private void GoodsItemRender(int index, GObject obj)
        {
            List<AuctionItemInfo> list = view.m_list_goods.data as List<AuctionItemInfo>;
            if (list != null && list.Count > 0)
            {
                view.m_ctrl_none.selectedIndex = 0;
                AuctionItemInfo info = list[index];
                if (info != null)
                {
                    UI_comdisplayItem item = obj as UI_comdisplayItem;
                    ConfigStockExchangeVO config = list[index].Config;
                    int typeID = config.largeTABID[0];
                    // Rows are reused, so old tip handlers are cleared here. Otherwise each render
                    // would add another one.
                    item.m_item.onClick.Clear();
                    if (typeID == 2)
                    {
                        // For pets, the pet type config leads to an enemy base record (looked up
                        // by its former id), and that record's id fills the icon data. A missing
                        // config makes these lookups throw on the null result.
                        ConfigPetTypeVO vo = HotSingleton<ConfigPetTypeMgr>.Ins.getVO(config.contentOnShelves);
                        ConfigEnemyBaseVO enemyBase = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVOByFormerId(vo.enemyBaseId);
                        CommonConfigItemData itemData = new CommonConfigItemData();
                        itemData.Creation(0, enemyBase.id, info.Num, 0, 0, false, false);
                        logicWindow.setItemData(item.m_item, itemData);
                        item.m_name.text = FGUIUtils.GetStringByLangID(vo.name,true);
                    }
                    else
                    {
                        ConfigItemVO vo = HotSingleton<ConfigItemMgr>.Ins.getVO(config.contentOnShelves);
                        CommonConfigItemData itemData = new CommonConfigItemData();
                        itemData.Creation(config.contentOnShelves, 0, info.Num, 0, 0, false, false);
                        logicWindow.setItemData(item.m_item, itemData);
                        item.m_name.text = FGUIUtils.GetStringByLangID(vo.name,true);
                        
                        
                        // Only non-pet goods get an item tip. StopPropagation keeps the tap on the
                        // icon from also bubbling up to the row.
                        item.m_item.onClick.Add(context =>
                        {
                            context.StopPropagation();
                            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(info.ItemData.ConfigId,
                                TipsType.RestsWindowBagItem, item.m_item, info.ItemData);
                        });
                    }
                    FGUIUtils.TryShowEquipMagicIcon(item.m_item, info.ItemData);
                    item.m_priceNum.text = info.Price.ToString();
                    // The first element of the first referencePricing pair selects the coin icon.
                    int coinType = config.referencePricing[0][0];
                    item.m_coinIcon.icon = FGUIUtils.GetCoinUrl(coinType);
                    // OnTimer and OnGoodsItemClick read the AuctionItemInfo back from item.data.
                    item.data = info;
                    item.m_ctrl_time.selectedIndex = info.Time > 0 ? 1 : 0;

                    item.m_ctrl_myOrder.selectedIndex = info.IsOrder() ? 1 : 0;

                    item.m_count.SetVar("num", info.OderCount.ToString()).FlushVars();
                }
            }
            else
            {
                view.m_ctrl_none.selectedIndex = 1;
            }
        }

        /// <summary>
        /// Stores the tab's key, returns to the sub-category level and rebuilds. The header then
        /// shows the count for the collection, e.g. 12 collected with a maximum of 50 gives
        /// "(12/50)".
        /// </summary>
        private void OnCategoryClick(EventContext context)
        {
            GComponent category = context.data as GComponent;
            categoryKey = (int)category.data;
            view.m_ctrl_goods.selectedIndex = 0;
            UpdateView();
            if (categoryKey == 0)
            {
                view.m_txt_category.text = FGUIUtils.GetStringByLangID(110632,true) + string.Format("({0}/{1})",
                    HotSingleton<AuctionModel>.Ins.CollectList.Count,
                    ConfigExchangeGlobalTableVO.MaximumCollection[0]);
            }
            else
            {
                view.m_txt_category.text = FGUIUtils.GetStringByLangID(110665,true);
            }
        }

        /// <summary>
        /// Switches to the goods level for the clicked sub key. UpdateView must run after the
        /// controller change, because it branches on m_ctrl_goods.
        /// </summary>
        private void OnItemClick(EventContext context)
        {
            GComponent item = context.data as GComponent;
            curSubKey = (int)item.data;
            view.m_ctrl_goods.selectedIndex = 1;
            UpdateView();
        }

        /// <summary>
        /// Goods with Num 0 show a tip instead of a window. The player's own goods open the sell
        /// window, and anyone else's open the buy window.
        /// </summary>
        private void OnGoodsItemClick(EventContext context)
        {
            AuctionItemInfo info = (context.data as GComponent).data as AuctionItemInfo;
            if(info!=null&& info.Num!=0)
            {
                if(info.IsMySelf)
                    Singleton<WindowManager>.Instance.Open<AuctionSellWindow>(info);
                else
                    Singleton<WindowManager>.Instance.Open<AuctionBuyWindow>(info);
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowTips("没找到正在出售的商品！",TipsViewType.WordTips);
            }
        }

        /// <summary>
        /// Mirrors the toggle into isHas, which refreshCategory passes on to the model before
        /// regrouping.
        /// </summary>
        private void OnSelectClick()
        {
            isHas = view.m_btn_select.selected;
            UpdateView();
        }

        private void AddSub(int subId, AuctionItemInfo vo)
        {
            if (!subList.ContainsKey(subId))
            {
                subList.Add(subId, new List<AuctionItemInfo>());
            }
            subList[subId].Add(vo);
        }
        
        /// <summary>
        /// The m_group_has group is hidden on the collection tab. refreshCategory runs first so
        /// both branches read a fresh subList.
        /// </summary>
        public void UpdateView()
        {
            view.m_group_has.visible = categoryKey != 0;
            refreshCategory();
            
            if (view.m_ctrl_goods.selectedIndex == 1)
            {
                
                
                goodsList = null;
                if (subList.ContainsKey(curSubKey))
                {
                    // Keeps only entries with a positive Id. When isDisplayGoods is set, it then
                    // keeps only those with a running countdown (Time > 0).
                    goodsList = subList[curSubKey].FindAll(x => { return x.Id > 0; });//获取curSubKey这个类型的东西
                    if (isDisplayGoods)
                    {
                        goodsList = goodsList.FindAll((x) => { return x.Time > 0; });//再筛选是否有倒计时 来做泡泡显示
                    }
                }

                // If curSubKey is missing from subList, goodsList is null.
                if (goodsList != null && goodsList.Count > 0)
                {
                    // data is set before numItems because GoodsItemRender reads the list from data
                    // while numItems renders the rows.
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
            else
            {
                // An empty category forces the sub level and the "none" state, even if the goods
                // level was active.
                if (categoryList == null || categoryList.Count == 0)
                {
                    view.m_list_items.numItems = 0;
                    view.m_ctrl_goods.selectedIndex = 0;
                    view.m_ctrl_none.selectedIndex = 1;
                    return;
                }
                
                // The sub keys are sorted ascending, so the key 0 "all" row comes first when the
                // other ids are positive.
                List<int> itemIds = new List<int>(subList.Keys);
                itemIds.Sort((left, right) =>
                {
                    return left - right;
                });
                view.m_list_items.data = itemIds;
                view.m_list_items.numItems = itemIds.Count;
            }
            
        }
    }

    /// <summary>
    /// m_ctrl_stall index 2 shows another player's stall (looked up by roleId). Indexes 1 and 0
    /// show the player's own stall with goods or empty.
    /// </summary>
    public class AuctionStallView : UIViewBase
    {
        private UI_AuctionStallView window;
        private AuctionWindow logicWindow;
        int nowSelectItemNum;
        AuctionItemInfo nowSelectStallGood;
        /// <summary>
        /// The entries shown in m_stallList. The renderer and the click handler index into this
        /// list, and UpdateView reloads it for the current mode.
        /// </summary>
        private List<AuctionItemInfo> _stallList;
        private PetDetailCom _petDetailCom;
        private ItemDetailCom _itemDetailCom;

        /// <summary>
        /// The owner of the stall shown in mode 2, taken from the second Show argument.
        /// </summary>
        private int roleId;
        /// <summary>
        /// The Num of the selected entry, used as the upper bound for curNum.
        /// </summary>
        private int max;
        /// <summary>
        /// The +1 and −1 stored in the stepper buttons' data are what OnAddSubClick adds to curNum.
        /// </summary>
        public override void Init(GComponent ui, UIWindowBase logic)
        {
            base.Init(ui, logic);

            window = ui as UI_AuctionStallView;
            window.m_stallList.itemRenderer = stallListRenderer;
            _petDetailCom = new PetDetailCom();
            _itemDetailCom = new ItemDetailCom();
            logicWindow = logic as AuctionWindow;
            _petDetailCom.Init(window.m_pet_detail.m_cnt_petDetail, logicWindow);
            _itemDetailCom.Init(window.m_item_detail, logicWindow);
            window.m_buyBtn.onClick.Add(buyBtnClick);
            window.m_btn_add_num.onClick.Add(OnAddSubClick);
            window.m_btn_add_num.data = 1;
            window.m_btn_sub_num.onClick.Add(OnAddSubClick);
            window.m_btn_sub_num.data = -1;
            window.m_btn_buy.onClick.Add(OnBuyClick);
            window.m_btn_collect.onClick.Add(OnCollectClick);
            window.m_btn_pre_buy.onClick.Add(OnPreBuyClick);
            window.m_alterStallName.onClick.Add(alterStallNameClick);
        }

        /// <summary>
        /// A goods-list event reloads the list, and the two stall events fill in the stall and
        /// owner names.
        /// </summary>
        public override void AddListener()
        {
            EventDispatcher.AddEventListener(BrinoVex.EventID.Auction_GoodsList, UpdateView);
            EventDispatcher.AddEventListener<AckMyStallInfo>(BrinoVex.EventID.SetUpAStall_Update, UpdateMyName);
            EventDispatcher.AddEventListener<AckOtherStallInfo>(BrinoVex.EventID.PurchaseStall_Update, UpdateOtherName);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(BrinoVex.EventID.Auction_GoodsList, UpdateView);
            EventDispatcher.RemoveEventListener<AckMyStallInfo>(BrinoVex.EventID.SetUpAStall_Update, UpdateMyName);
            EventDispatcher.RemoveEventListener<AckOtherStallInfo>(BrinoVex.EventID.PurchaseStall_Update, UpdateOtherName);
        }

        /// <summary>
        /// data[1] is a role id. A positive id other than the player's own opens that player's
        /// stall (mode 2) and requests its info. Anything else shows the player's own stall,
        /// choosing mode 1 or 0 by whether it has goods on sale.
        /// </summary>
        public override void Show(params object[] data)
        {
            if(data!=null &&data.Length>=2 && ((int)data[1] != HotSingleton<PlayerModel>.Ins.PlayerData.RoleId) && (int)data[1]>0)
            {
                window.m_ctrl_stall.selectedIndex = 2;
                roleId = (int)data[1];
                if(roleId>0)
                    HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOtherStallInfo(roleId);
            }
            else
            {
                _stallList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosOnSell();
                if (_stallList != null && _stallList.Count > 0)
                    window.m_ctrl_stall.selectedIndex = 1;
                else
                {
                    window.m_ctrl_stall.selectedIndex = 0;
                }

                HotSingleton<ProxyMgr>.Ins.stallProxy.ReqMyStallInfo();
            }

            // After the list is filled, clicking the first entry fills the detail pane with it by
            // default.
            UpdateView();
            if (window.m_stallList.numItems > 0)
            {
                window.m_stallList.GetChildAt(0).asButton.onClick.Call();
            }
        }


        public override void Close()
        {
        }

        /// <summary>
        /// Fills a slot from _stallList, with pets (Type 2) named by enemy base and items named by
        /// config id. Slots past the list end are shown as empty and made untouchable.
        /// </summary>
        private void stallListRenderer(int index, GObject obj)
        {
            UI_Props item = obj as UI_Props;
            if (index < _stallList.Count)
            {
                AuctionItemInfo data = _stallList[index];
                item.m_isTypeCon.selectedIndex = 1;
                if (data != null)
                {
                    if (data.Type == 2)
                    {
                        
                        CommonConfigItemData itemData = new CommonConfigItemData();
                        itemData.Creation(0, data.EnemyBaseVO.id, data.Num, 0, data.PetData.Binding, false, false);
                        logicWindow.setItemData(item.m_Icon, itemData);
                        item.m_petName.text = HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseName(data.EnemyBaseVO.id);
                        FGUIUtils.TryShowEquipMagicIcon(item.m_Icon, null);
                    }
                    else
                    {
                        CommonConfigItemData itemData = new CommonConfigItemData();
                        itemData.Creation(data.ItemData.ConfigId, 0, data.Num, 0, data.ItemData.Bind, false, false);
                        logicWindow.setItemData(item.m_Icon, itemData);
                        item.m_petName.text = FGUIUtils.GetItemName(data.ItemData.ConfigId);
                        FGUIUtils.TryShowEquipMagicIcon(item.m_Icon, data.ItemData);
                    }

                    item.m_resourceBtn.title = data.Price.ToString();
                    item.m_resourceBtn.icon = FGUIUtils.GetCoinUrl(data.CoinType);
                }

                item.touchable = true;
            }
            else
            {
                item.m_isTypeCon.selectedIndex = 0;
                item.touchable = false;
            }

            // The click handler gets the slot index back from item.data.
            item.data = index;
            item.onClick.Add(stallListRendeClick);
        }

        /// <summary>
        /// Fills the price fields and the detail pane for the clicked entry and resets the stepper
        /// to 1. m_ctrl_type uses index 2 for pets and 1 for items.
        /// </summary>
        private void stallListRendeClick(EventContext obj)
        {
            int index = (int)obj.sender.data;
            if (index < _stallList.Count)
            {
                AuctionItemInfo data = _stallList[index];
                window.m_price.text = data.Price.ToString();
                window.m_putAway.title = data.Price.ToString();
                window.m_putAway.icon = FGUIUtils.GetCoinUrl(data.CoinType);
                window.m_price.icon = FGUIUtils.GetCoinUrl(data.CoinType);
                nowSelectItemNum = 1;
                curNum = 1;

                if (data.Type == 2)
                {
                    window.m_ctrl_type.selectedIndex = 2;
                    _petDetailCom.Update(data.PetData);
                }
                else
                {
                    window.m_ctrl_type.selectedIndex = 1;
                    _itemDetailCom.Update(data.ItemData);
                }

                max = data.Num;
                nowSelectStallGood = data;
                window.m_ctrl_collect.selectedIndex = nowSelectStallGood.IsCollected ? 1 : 0;
                // Index 0 is the buyable state while Time is above zero, and index 1 covers an
                // expired countdown.
                window.m_ctrl_buyState.selectedIndex = (nowSelectStallGood.Time > 0) ? 0 : 1;

                window.m_ctrl_preBuyStatus.selectedIndex = nowSelectStallGood.IsOrder() ? 1 : 0;
                refreshConsume();
            }
            else
            {
                nowSelectStallGood = null;
            }
        }

        /// <summary>
        /// Reloads the list for the current mode, then fetches the selected entry again by Id. If
        /// the entry is gone, the selection becomes null and the buttons that need it do nothing.
        /// </summary>
        public void UpdateView()
        {
            if (window.m_ctrl_stall.selectedIndex == 2)
            {
                _stallList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosByRoldId(roleId);
            }
            else
            {
                _stallList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfosOnSell();
            }

            if (_stallList != null)
            {
                window.m_stallList.numItems = _stallList.Count;
            }
            else
            {
                window.m_stallList.numItems = 0;
            }
            if (nowSelectStallGood != null)
            {
                nowSelectStallGood = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfo(nowSelectStallGood.Id);
                if(nowSelectStallGood != null)
                {
                    window.m_ctrl_buyState.selectedIndex = (nowSelectStallGood.Time > 0) ? 0 : 1;
                    window.m_ctrl_preBuyStatus.selectedIndex = nowSelectStallGood.IsOrder() ? 1 : 0;
                    window.m_ctrl_collect.selectedIndex = nowSelectStallGood.IsCollected ? 1 : 0;
                }
            }
        }
        /// <summary>
        /// m_ctrl_btnState follows StallInfo.Status (see UpdateMyName). State 0 opens the stall
        /// under the typed name with a duration of BoothTime[0] × 60 (for example 30 gives 1800),
        /// state 1 packs it up, and state 2 does nothing.
        /// </summary>
        void buyBtnClick()
        {
            switch (window.m_ctrl_btnState.selectedIndex)
            {
                case 0:
                    HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOutStall(window.m_stallName.text,
                        ConfigExchangeGlobalTableVO.BoothTime[0] * 60);
                    break;
                case 1:
                    HotSingleton<ProxyMgr>.Ins.stallProxy.ReqPackupStall();
                    break;
                case 2:
                    break;
            }
        }
        private int curNum = 1;
        /// <summary>
        /// Adds the button's step and clamps the result to 1..max, e.g. with max 5, pressing +1 at
        /// 5 gives 6, which is clamped back to 5. If max is 0, the last clamp leaves curNum at 0.
        /// </summary>
        void OnAddSubClick(EventContext context)
        {
            int val = (int)(context.sender as GButton).data;
            curNum += val;
            curNum = curNum < 1 ? 1 : curNum;
            curNum = curNum > max ? max : curNum;
            refreshConsume();
        }
        /// <summary>
        /// Shows the chosen quantity and the total cost for it.
        /// </summary>
        void refreshConsume()
        {
            if (nowSelectStallGood != null)
            {
                window.m_txt_num.text = curNum.ToString() ;
                // The total shown is quantity times unit price, for example 3 × 200 = 600. curNum
                // is reset to 1 when the selection changes.
                window.m_price.text =( curNum * nowSelectStallGood.Price).ToString();
            }
        }
        /// <summary>
        /// Buys curNum units of the selected entry, passing its ServerId along with the request.
        /// </summary>
        void OnBuyClick(EventContext context)
        {
            if (nowSelectStallGood != null)
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseBuy(nowSelectStallGood.Id, curNum, nowSelectStallGood.ServerId);
        }
          
        void OnCollectClick(EventContext context)
        {
            if (nowSelectStallGood != null)
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCollect(nowSelectStallGood.Id, nowSelectStallGood.ServerId);
        }
        
        /// <summary>
        /// Status 0 asks to confirm a pre-order and shows the coin item's icon with the unit price.
        /// If there is no config for the coin type, it returns silently. Otherwise it asks to
        /// confirm cancelling the order. The callbacks read nowSelectStallGood when confirmed, so a
        /// selection changed in between is what gets sent.
        /// </summary>
        void OnPreBuyClick(EventContext context)
        {
            if (nowSelectStallGood != null)
            {
                if (window.m_ctrl_preBuyStatus.selectedIndex == 0)
                {
                    ConfigItemVO config = HotSingleton<ConfigItemMgr>.Ins.getVO(nowSelectStallGood.CoinType);
                    if (config == null)
                    {
                        return;
                    }
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180000, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHousePreOrder(nowSelectStallGood.Id, nowSelectStallGood.ServerId);
                    }, null, config.icon, nowSelectStallGood.Price);
                }
                else
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180005, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseCancelOrder(nowSelectStallGood.Id, nowSelectStallGood.ServerId);
                    });
                }
            }
        }

        /// <summary>
        /// Looks up the seller of the selected entry, passing its PlayerId as a string.
        /// </summary>
        private void alterStallNameClick()
        {
            if (nowSelectStallGood != null)
                HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo($"{nowSelectStallGood.PlayerId}", 0);
        }

        /// <summary>
        /// Each name is written only when its flag is set, so a partial reply keeps the earlier
        /// text.
        /// </summary>
        public void UpdateOtherName(AckOtherStallInfo data)
        {
            if (data != null && data.StallInfoFlag_)
            {
                if (data.StallInfo.StallNameFlag_)
                {
                    window.m_stallName.text = data.StallInfo.StallName;
                }

                if (data.StallInfo.RoleNameFlag_)
                    window.m_playerName.text = data.StallInfo.RoleName;
            }
        }

        /// <summary>
        /// Also sets the stall button state from Status, but not in mode 2, so another player's
        /// stall cannot change the player's own controls.
        /// </summary>
        public void UpdateMyName(AckMyStallInfo data)
        {
            if (data != null && data.StallInfoFlag_)
            {
                if (data.StallInfo.StallNameFlag_)
                {
                    window.m_stallName.text = data.StallInfo.StallName;
                }

                if (data.StallInfo.RoleNameFlag_)
                    window.m_playerName.text = data.StallInfo.RoleName;
                if (window.m_ctrl_stall.selectedIndex != 2)
                    window.m_ctrl_btnState.selectedIndex = data.StallInfo.Status;
            }
        }

        /// <summary>
        /// Rewrites the countdown of the selected entry from its current Time and does nothing when
        /// no entry is selected.
        /// </summary>
        public void OnTimer(FixedTimer fixedTimer)
        {
            if (nowSelectStallGood != null)
            {
                window.m_txt_time.SetVar("time", Utils.TimeHourMinuteSec(nowSelectStallGood.Time))
                    .FlushVars();
            }
        }
    }
}
