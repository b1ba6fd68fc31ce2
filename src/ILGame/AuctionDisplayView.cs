/*
 * Shows auction listings as category tabs over a paged item grid. Show rebuilds the per-category
 * lists from AuctionModel through UpdateData, fills the tab list from titleDic's keys, then fires
 * the first tab's click handler directly. Each tab button holds its category's list in data;
 * OnCategoryClick copies that into currentList, and UpdateList cuts it into pages that
 * m_list_items renders through ItemRender. The page buttons move pageIndex and cut the list again.
 * OnTimer refreshes the countdown text on the rows that are drawn, and it relies on ItemRender
 * having stored each listing on its row.
 */
using Beebyte.Obfuscator;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UnityEngine;
using BrinoVex;
using UI_Auction;

namespace ILGame
{
    [Skip]
    public class AuctionDisplayView : UIViewBase
    {
        private UI_AuctionWindow window;
        private UI_AuctionDisplayView view;
        private AuctionWindow logicWindow;
        private int pageIndex;
        private int maxPage;
        /// <summary>
        /// Items per page; the page count and the slice bounds in UpdateList both come from it, so
        /// it must stay above zero.
        /// </summary>
        private int pageSize = 8;
        /// <summary>
        /// The category list being paged. It is the same list object held in displayDic, so the
        /// Clear and Add calls in UpdateData change it in place.
        /// </summary>
        private List<AuctionItemInfo> currentList;
        /// <summary>
        /// Category type mapped to the first placeholder info seen for that type; only its
        /// CategoryName is read, as the tab title. Entries are added but never removed.
        /// </summary>
        private Dictionary<int, AuctionItemInfo> titleDic = new Dictionary<int, AuctionItemInfo>();
        /// <summary>
        /// Category type mapped to the listings on display; the lists are reused and cleared on
        /// each Show rather than replaced.
        /// </summary>
        private Dictionary<int, List<AuctionItemInfo>> displayDic = new Dictionary<int, List<AuctionItemInfo>>();

        public override void Init(GComponent ui, UIWindowBase logic)
        {
            base.Init(ui, logic);
            logicWindow = getWindow<AuctionWindow>();
            window = getUiWindow<UI_AuctionWindow>();
            view = ui as UI_AuctionDisplayView;
            view.m_list_items.itemRenderer = ItemRender;

            view.m_list_category.itemRenderer = CategoryRender;
            view.m_list_category.onClickItem.Add(OnCategoryClick);

            view.m_list_items.onClickItem.Add(OnItemClick);

            view.m_btn_left.onClick.Add(OnAddSubClick);
            // The data values -1 and 1 are the step OnAddSubClick adds to pageIndex; both buttons
            // share that one handler.
            view.m_btn_left.data = -1;
            view.m_btn_right.onClick.Add(OnAddSubClick);
            view.m_btn_right.data = 1;
        }

        public override void AddListener()
        {
        }

        public override void RemoveListener()
        {
        }

        public override void Show(params object[] data)
        {
            // UpdateData must run before the tab list reads titleDic, so the tabs reflect this
            // Show's categories.
            UpdateData();
            List<int> list = titleDic.Keys.ToList();
            // Data is set before numItems because setting numItems renders the rows, and
            // CategoryRender maps each row index to a key through this list.
            view.m_list_category.data = list;
            view.m_list_category.numItems = list.Count;
            if (view.m_list_category.numItems > 0)
            {
                // Invokes the click handler with the first tab so its listings load on open;
                // selectedIndex then highlights that tab.
                view.m_list_category.onClickItem.Call(view.m_list_category.GetChildAt(0));
                view.m_list_category.selectedIndex = 0;
            }
        }


        public override void Close()
        {
            
        }

        /// <summary>
        /// 分类渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        public void CategoryRender(int index, GObject obj)
        {
            // The row index follows the key order that titleDic.Keys gave in Show.
            List<int> keyList = view.m_list_category.data as List<int>;
            int type = keyList[index];
            AuctionItemInfo info = titleDic[type];
            GButton btn = obj as GButton;
            btn.title = info.CategoryName;
            if (displayDic != null)
            {
                if (displayDic.ContainsKey(type))
                {
                    // The tab holds a reference to the displayDic list, so later changes to that
                    // list are visible when the tab is clicked.
                    btn.data = displayDic[type];
                }
            }
        }

        /// <summary>
        /// 分类点击
        /// </summary>
        /// <param name="context"></param>
        public void OnCategoryClick(EventContext context)
        {
            GComponent btn = context.data as GComponent;
            // A tab with no list in data is ignored, and the current page stays as it was.
            if (btn.data != null)
            {
                // pageIndex is reset here, so switching category always opens its first page.
                pageIndex = 0;
                currentList = btn.data as List<AuctionItemInfo>;
                UpdateList();
            }
        }

        /// <summary>
        /// 拍卖物品渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        public void ItemRender(int index, GObject obj)
        {
            List<AuctionItemInfo> list = view.m_list_items.data as List<AuctionItemInfo>;
            if (list != null && list.Count > 0)
            {
                view.m_ctrl_none.selectedIndex = 0;
                AuctionItemInfo item = list[index];
                if (item != null)
                {
                    UI_comdisplayItem comItem = obj as UI_comdisplayItem;
                    ConfigStockExchangeVO configEx = list[index].Config;
                    string name = "";
                    // A first largeTABID value of 2 marks a pet listing, whose icon is built from
                    // the pet's enemy base config with item id 0. Every other listing uses
                    // contentOnShelves as an item config id.
                    if (configEx.largeTABID[0] == 2)
                    {
                        ConfigPetTypeVO petVO = ConfigPetTypeMgr.Ins.getVO(configEx.contentOnShelves);
                        ConfigEnemyBaseVO enemyBaseVO = ConfigEnemyBaseMgr.Ins.getVOByFormerId(petVO.enemyBaseId);
                        //配置表id必须非0 不然会部分显示.颜色归0
                        CommonConfigItemData itemData = new CommonConfigItemData();
                        itemData.Creation(0, enemyBaseVO.id, item.Num);
                        logicWindow.setItemData(comItem.m_item, itemData);
                        //显示 宠物名称
                        name = FGUIUtils.GetStringByLangID(petVO.name, true);
                    }
                    else
                    {
                        ConfigItemVO config = BrinoVex.HotSingleton<ConfigItemMgr>.Ins.getVO(configEx.contentOnShelves);
                        CommonConfigItemData data = new CommonConfigItemData();
                        data.Creation(configEx.contentOnShelves, 0, item.Num);
                        logicWindow.setItemData(comItem.m_item, data);
                        name = FGUIUtils.GetStringByLangID(config.name, true);
                    }
                    comItem.m_name.text = name;
                    comItem.m_priceNum.text = item.Price.ToString() ?? "";
                    // The first value of the first referencePricing entry picks the coin icon
                    // shown beside the price.
                    int itemid = configEx.referencePricing[0][0];
                    comItem.m_coinIcon.icon = FGUIUtils.GetCoinUrl(itemid);

                    // A remaining Time above zero selects state 1 of the row's time controller;
                    // zero or less selects state 0.
                    if (item.Time > 0)
                    {
                        comItem.m_ctrl_time.selectedIndex = 1;
                    }
                    else
                    {
                        comItem.m_ctrl_time.selectedIndex = 0;
                    }

                    // Stores the listing on the row so OnItemClick and OnTimer can read it back.
                    comItem.data = item;
                }

            }
            else
            {
                view.m_ctrl_none.selectedIndex = 1;
            }
        }

        /// <summary>
        /// 物品点击
        /// </summary>
        /// <param name="context"></param>
        public void OnItemClick(EventContext context)
        {
            GComponent item = context.data as GComponent;
            AuctionItemInfo info = item.data as AuctionItemInfo;
            // A row with no listing, or a listing with Num 0, shows the tip instead of opening the
            // buy window.
            if (info != null && info.Num != 0)
            {
                Singleton<WindowManager>.Instance.Open<AuctionBuyWindow>(info);
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowTips(string.Format("没找到正在出售的商品！"), TipsViewType.WordTips);
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void UpdateList()
        {
            if (currentList != null && currentList.Count > 0)
            {
                // Example: 17 listings at 8 per page give ceil(2.125) = 3 pages.
                maxPage = (int)Mathf.Ceil((float)currentList.Count / pageSize);
                List<AuctionItemInfo> showItems = new List<AuctionItemInfo>();
                // Data is assigned before numItems so that ItemRender reads the new slice while
                // rendering.
                view.m_list_items.data = showItems;
                // Example: pageIndex 2 with 17 listings gives endIndex 24, cut to 17, so the loop
                // copies only index 16.
                int endIndex = (pageIndex + 1) * pageSize;
                if (endIndex > currentList.Count)
                {
                    endIndex = currentList.Count;
                }
                for (int i = (pageIndex * pageSize); i < endIndex; i++)
                {
                    showItems.Add(currentList[i]);
                }
                view.m_list_items.numItems = showItems.Count;

                view.m_txt_page.text = (pageIndex + 1).ToString() + "/" + maxPage.ToString();
                view.m_ctrl_none.selectedIndex = 0;

            }
            else
            {
                view.m_list_items.numItems = 0;
                view.m_txt_page.text = 0.ToString() + "/" + 0.ToString();
                view.m_ctrl_none.selectedIndex = 1;
            }
        }

        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="context"></param>
        public void OnAddSubClick(EventContext context)
        {
            GButton btn = context.sender as GButton;
            // Unboxes the -1 or 1 stored in Init, so the button's data must be a boxed int.
            int addSub = (int)btn.data;
            pageIndex += addSub;
            // Keeps the page between 0 and maxPage-1, or at 0 while maxPage is 0.
            pageIndex = Mathf.Clamp(pageIndex, 0, Mathf.Max(0, maxPage-1));
            UpdateList();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void UpdateData()
        {
            // The first pass registers every category from the placeholder list and empties its
            // display list, so each category gets a tab even when it has no listings.
            for (int i = 0; i < AuctionModel.Ins.EmptyAuctionItemInfoList.Count; i++)
            {
                AuctionItemInfo info = AuctionModel.Ins.EmptyAuctionItemInfoList[i];
                if (!titleDic.ContainsKey(info.Type))
                {
                    titleDic.Add(info.Type, info);
                }
                if (!displayDic.ContainsKey(info.Type))
                {
                    displayDic.Add(info.Type, new List<AuctionItemInfo>());
                }
                displayDic[info.Type].Clear();
            }
            List<AuctionItemInfo> itemInfoList = AuctionModel.Ins.GetDisplayItemInfoList();
            if (itemInfoList != null && itemInfoList.Count > 0)
            {
                for (int i = 0; i < itemInfoList.Count; i++)
                {
                    AuctionItemInfo info = itemInfoList[i];
                    // Indexing displayDic directly means each listing's Type must be one of the
                    // placeholder types, or a KeyNotFoundException is thrown.
                    displayDic[info.Type].Add(info);
                }
               
            }
            else
            {
                // Empties the grid at once. Show can still render it again afterwards through the
                // first tab's click.
                view.m_ctrl_none.selectedIndex = 1;
                view.m_list_items.numItems = 0;
            }
          
        }

        public void OnTimer(Zero.FixedTimer fixedTimer)
        {
            // Nothing to update until UpdateList has assigned a page slice.
            if (view.m_list_items.data == null)
            {
                return;
            }
            // Walks the rendered children rather than the data list, and skips rows with no
            // listing. The text is rebuilt from info.Time on each tick; this method only reads
            // Time.
            for (int i = 0; i < view.m_list_items.numChildren; i++)
            {
                UI_comdisplayItem item = view.m_list_items.GetChildAt(i) as UI_comdisplayItem;
                AuctionItemInfo info = item.data as AuctionItemInfo;
                if (info != null)
                {
                    item.m_txt_times.SetVar("time", Utils.TimeHourMinuteSec(info.Time) ?? "").FlushVars();
                }
            }
        }

        public void UpdateView()
        {

        }
    }
}
