/*
 * Runs a shop window whose goods are paid in stone_coin. The side tree groups shop entries by
 * their item's typeName, and a virtual list shows the goods of the chosen group. A detail panel
 * shows the picked good with a quantity and a total price. Control flows from a menu click
 * (onClickMenu fills m_itemList) to the list renderer, then from a list click (onClickShopItem
 * sets m_shopVO and m_buyCount) to refreshItemDetails, which each count change and each role-info
 * event calls again. The buy button sends the chosen entry and count to the store proxy.
 */
using System;
using System.Collections.Generic;
using UI_Public;
using BrinoVex;
using FairyGUI;
namespace ILGame
{
    public class MarketWindow : UIBaseViewMode
    {
        UI_Market.UI_MarketWindow window;

        /// <summary>
        /// Quantity to buy; reset to 1 on each new pick and held within 1 to 9999 by the add,
        /// delete and typed-input handlers.
        /// </summary>
        int m_buyCount;
        /// <summary>
        /// Shop ids shown in m_shopList2, in display order; row i of the list renders
        /// m_itemList[i].
        /// </summary>
        List<int> m_itemList;
        /// <summary>
        /// The good in the detail panel; it is null until a list row is clicked, and until then
        /// refreshItemDetails and onClickBuyBtn do nothing.
        /// </summary>
        ConfigStoneShopVO m_shopVO;

        public override string name
        {
            get
            {
                return "MarketWindow";
            }
        }
        public override string Package
        {
            get
            {
                return "UI_Market";
            }
        }
        public override EUILayer UILayer
        {
            get
            {
                return EUILayer.Middle;
            }
        }
        public override EUILiveModel UILiveModel
        {
            get
            {
                return EUILiveModel.Normal;
            }
        }
        public override List<string> DependPackageList
        {
            get
            {
                var list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            base.Init();
            // initView reads window, so it must run after this assignment.
            window = getUiWindow<UI_Market.UI_MarketWindow>();
            initView();
        }

        void initView()
        {
            window.m_bgFrame.As<UI_Public.UI_BgPublicView>().m_closeButton.onClick.Add(onClickCloseBtn);
            window.m_tipsBtn.onClick.Add(onClickTipsBtn);

            window.m_pageMenuList.visible = false;
            //商店列表
            window.m_shopList2.itemRenderer = itemListRenderer;
            window.m_shopList2.onClickItem.Add(onClickShopItem);
            // Virtual mode reuses a few row objects, so itemListRenderer must set each shown field
            // of a row every time.
            window.m_shopList2.SetVirtual();

            //侧边菜单
            window.m_menuList.treeNodeRender = onMenuRenderer;
            window.m_menuList.onClickItem.Add(onClickMenu);
            createMenus();
            //增减按钮
            window.m_addBtn.onClick.Add((c) => { onClickAddItem(c); });
            // A plain click and a long press on add and delete run the same handlers, so the
            // bounds checks there also cover held buttons.
            FGUIUtils.LongPressAdd(window.m_addBtn, false, 0.5f, 0.02f, onClickAddItem);
            window.m_delBtn.onClick.Add((c) => { onClickDelItem(c); });
            FGUIUtils.LongPressAdd(window.m_delBtn, false, 0.5f, 0.02f, onClickDelItem);
            window.m_buyCount.onChanged.Add(onChangedItem);
            //购买
            window.m_buyBtn.onClick.Add(onClickBuyBtn);
            // Both cost icons show stone_coin and open its tip, the same coin whose held count
            // refreshItemDetails shows.
            FGUIUtils.ShowItemIconById(window.m_costIcon1, ConfigDefinitionVO.stone_coin, IconType.PropItem);
            FGUIUtils.ShowItemIconById(window.m_costIcon2, ConfigDefinitionVO.stone_coin, IconType.PropItem);
            window.m_costIcon1.onClick.Add(onClickCoin);
            window.m_costIcon2.onClick.Add(onClickCoin);
            window.m_selectItemDes.m_selectItemDes.onClickLink.Add(FGUIUtils.ClickLink);
            //添加资源栏
            InitResource(window.m_cnt_resource);
        }

        public override void AddListener()
        {
            base.AddListener();
            // Role info updates refresh the held coin count; RemoveListener must remove this same
            // delegate.
            EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshItemDetails);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshItemDetails);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Row 0 is the first folder, which onClickMenu ignores because its data is not a
            // MenuParam; the goods list fills from row 1 only when that row is a menu.
            window.m_menuList.GetChildAt(0).onClick.Call();
            window.m_menuList.GetChildAt(1).onClick.Call();
        }

        void refreshItemDetails()
        {
            if (m_shopVO == null)
                return;
            // Equipment gets its attribute text from BagModel; other items show their configured
            // description.
            window.m_selectItemName.text = FGUIUtils.GetItemName(m_shopVO.itemID, false);
            var itemVO = ConfigItemMgr.Ins.getVO(m_shopVO.itemID);
            if (FGUIUtils.ParseItemCategory(m_shopVO.itemID) == ConfigCategoryVO.equip)
            {
                window.m_selectItemDes.m_selectItemDes.text = BagModel.Ins.setAttriBasicsDesc(null, m_shopVO.itemID);
            }
            else
            {
                window.m_selectItemDes.m_selectItemDes.text = FGUIUtils.GetStringByLangID(itemVO.description);
            }

            long coin = 0;
            coin = BagModel.Ins.GetBagItemCount(ConfigDefinitionVO.stone_coin);
            window.m_buyCount.text = m_buyCount.ToString();
            // Total is cost times count, e.g. cost 20 and count 3 show 60.
            window.m_totalPrice.text = string.Format("{0}", m_shopVO.cost * m_buyCount);
            window.m_hasCount.text = string.Format("{0}", coin);
        }

        /// <summary>
        /// Data of a menu row: mainMenu filters goods by typeName in onClickMenu, and subMenu is
        /// the label's language id; createMenus sets both to the same kind.
        /// </summary>
        class MenuParam
        {
            public int mainMenu;//主菜单
            public int subMenu;//子菜单

            public MenuParam(int main, int sub)
            {
                mainMenu = main;
                subMenu = sub;
            }
        }
        /// <summary>A folder for each kind of goods (the items' type names), holding one menu of all goods of that kind.</summary>
        void createMenus()
        {
            // Starts empty so the list renderer has a list before any menu is chosen.
            m_itemList = new List<int>();
            var kinds = new List<int>();
            foreach (int id in ConfigStoneShopMgr.Ins.getShopIdList())
            {
                int kind = ConfigItemMgr.Ins.getVO(ConfigStoneShopMgr.Ins.getVO(id).itemID).typeName;
                // One folder per distinct typeName, in the order the shop ids first show it; e.g.
                // items of typeName 7, 7, 9 give two folders, 7 and 9.
                if (kinds.Contains(kind))
                    continue;
                kinds.Add(kind);
                var folder = new GTreeNode(true, UI_TreeItem.URL) { data = kind };
                // Each folder gets a single menu child.
                folder.AddChild(new GTreeNode(false, UI_TreeSubItem.URL) { data = new MenuParam(kind, kind) });
                window.m_menuList.rootNode.AddChild(folder);
            }
        }

        void onMenuRenderer(GTreeNode node, GComponent obj)
        {
            if (node.isFolder)
            {
                var item = obj as UI_TreeItem;
                // Folder data is the kind itself, used directly as the language id of the label.
                int id = (int)node.data;
                item.text = FGUIUtils.GetStringByLangID(id);
            }
            else
            {
                var item = obj as UI_TreeSubItem;
                var param = node.data as MenuParam;
                item.m_titleText.text = FGUIUtils.GetStringByLangID(param.subMenu);
            }
        }

        /// <summary>A menu shows the goods of its kind, by their sort; a folder only opens or closes.</summary>
        void onClickMenu(EventContext context)
        {
            var param = (context.data as GObject).treeNode.data as MenuParam;
            if (param == null)
                return;
            // Keeps the shop ids whose item typeName equals the menu's main value, reading the
            // config again on each click.
            m_itemList = ConfigStoneShopMgr.Ins.getShopIdList().FindAll(id => ConfigItemMgr.Ins.getVO(ConfigStoneShopMgr.Ins.getVO(id).itemID).typeName == param.mainMenu);
            m_itemList.Sort(sortShopItem);
            // Setting numItems makes the virtual list redraw its rows through itemListRenderer.
            window.m_shopList2.numItems = m_itemList.Count;
        }

        int sortShopItem(int a, int b)
        {
            //小于0 a在前
            //等于0 不变
            //大于0 b在前
            var dataA = ConfigStoneShopMgr.Ins.getVO(a);
            var dataB = ConfigStoneShopMgr.Ins.getVO(b);
            // E.g. sort 3 against sort 5 gives a negative result, so a comes first.
            return dataA.sort.CompareTo(dataB.sort);
        }


        void itemListRenderer(int index, GObject cell)
        {
            var grid = cell as UI_Market.UI_ShopItem;
            // Rows past the end of m_itemList are left as they are.
            if (m_itemList.Count > index)
            {
                var shopId = m_itemList[index];
                var shopData = ConfigStoneShopMgr.Ins.getVO(shopId);
                var item = grid.m_item as UI_ItemPublicFrame;
                // isBinding picks the page of the bind controller.
                item.m_bindCtrl.selectedIndex = shopData.isBinding;
                FGUIUtils.ShowItemIconById(item.m_itemIcon, shopData.itemID);
                grid.m_name.text = FGUIUtils.GetItemName(shopData.itemID, false);
                grid.m_count.text = shopData.cost.ToString();
                // The config entry is kept on the row so onClickShopItem can read it back.
                grid.data = shopData;
            }
        }

        void onClickShopItem(EventContext context)
        {
            var grid = context.data as UI_Market.UI_ShopItem;
            m_shopVO = grid.data as ConfigStoneShopVO;
            // A new pick always starts at one piece.
            m_buyCount = 1;
            refreshItemDetails();
        }

        void onClickAddItem(EventContext context)
        {
            // 9999 is the same upper bound that onChangedItem uses.
            if (m_buyCount == 9999)
                return;
            m_buyCount++;
            refreshItemDetails();
        }

        void onClickDelItem(EventContext context)
        {
            // The count never goes below 1.
            if (m_buyCount == 1)
                return;
            m_buyCount--;
            refreshItemDetails();
        }

        void onChangedItem()
        {
            // An empty, non-numeric or overflowing input counts as 1, and the result is then
            // clamped to the 1 to 9999 range.
            m_buyCount = int.TryParse(window.m_buyCount.text, out int parsed) ? parsed : 1;
            m_buyCount = m_buyCount > 9999 ? 9999 : m_buyCount;
            m_buyCount = m_buyCount < 1 ? 1 : m_buyCount;
            refreshItemDetails();
        }

        void onClickCoin()
        {
            ItemTipsMgr.Ins.ShowItemTipPanel(ConfigDefinitionVO.stone_coin);
        }

        void onClickBuyBtn()
        {
            // Does nothing until a good is picked; otherwise it sends 5 as the first argument,
            // followed by the picked entry's id and m_buyCount.
            if (m_shopVO == null)
                return;
            var cost = m_shopVO.cost;
            var count = m_buyCount;
            var hasCoin = BagModel.Ins.GetBagItemCount(ConfigDefinitionVO.stone_coin);
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(5, m_shopVO.id, count);
        }

        void onClickTipsBtn()
        {
            TipsMgr.Ins.OpenPopup(ConstTips.TEXT_ID_26);
        }

        void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<MarketWindow>();
        }
        public override void Close()
        {
            base.Close();
        }
    }
}
