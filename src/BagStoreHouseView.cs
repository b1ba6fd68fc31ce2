/*
 * Shows the player's bag and storehouse side by side as two virtual FairyGUI lists whose cells are
 * filled on demand from BagModel. Init wires the buttons, click handlers and renderers once.
 * RefreshView, or the BagList_Update and StoreHouse_Update events, then set each list's item
 * count, which makes the list call its renderer for the visible cells. Each cell's data holds its
 * index, or the BagItem when a stored item occupies it, and the click handlers branch on that
 * type: items get a tip or a double-click transfer request, and locked cells open an expansion
 * cost prompt.
 */
using System;
using System.Linq;
using FairyGUI;
using BrinoVex;
using ILGame;

public class BagStoreHouseView : UIViewBase
{

    /// <summary>
    /// Root storehouse window; in this class it is only read in Init to reach the item page.
    /// </summary>
    private UI_StoreHouse.UI_StoreHouseWindow m_window;
    /// <summary>
    /// Item page holding both lists, both sort buttons and the page list; every handler reaches its
    /// controls through it.
    /// </summary>
    private UI_StoreHouse.UI_ItemPageView m_view;

    public override void Init(GComponent ui)
    {
        // Base setup runs first so getUiWindow has a component to look the window up from;
        // initView needs m_view set, so it runs last.
        base.Init(ui);
        m_window = getUiWindow<UI_StoreHouse.UI_StoreHouseWindow>();
        m_view = m_window.m_itemPage;

        initView();
    }

    public override void AddListener()
    {
        // Each model update re-runs the matching refresh; RemoveListener must undo both with the
        // same handler references.
        BrinoVex.EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBag);
        BrinoVex.EventDispatcher.AddEventListener(EventID.StoreHouse_Update, refreshStoreHouse);
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBag);
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.StoreHouse_Update, refreshStoreHouse);
    }

    private void initView()
    {
        //按钮
        m_view.m_sortItemBtn.onClick.Add(onClickSortBagBtn);
        m_view.m_sortStoreHouseBtn.onClick.Add(onClickSortStoreHouseBtn);

        //bag
        m_view.m_bagList.onClickItem.Add(onClickBagItem);
        m_view.m_bagList.itemRenderer = bagListRenderer;
        // Virtual lists reuse a few cell objects while scrolling, so every renderer branch must
        // overwrite each control a previous occupant may have set.
        m_view.m_bagList.SetVirtual();

        m_view.m_storeHouseList.onClickItem.Add(onClickStoreHouseItem);
        m_view.m_storeHouseList.itemRenderer = storeHouseListRenderer;
        m_view.m_storeHouseList.SetVirtual();
    }

    public void RefreshView()
    {
        refreshBag();
        refreshStoreHouse();
    }

    private void refreshBag()
    {
        // The count is the maximum cell count, not the unlocked count, so cells past
        // bagCurCellCount still render, as locked ones.
        m_view.m_bagList.numItems = BagModel.Ins.bagMaxCellCount;
    }

    private void refreshStoreHouse()
    {
        // Any open popup is closed before the cells are redrawn.
        TipsMgr.Ins.ClosePopupView();
        // Integer division gives one page entry per 20 cells and drops any remainder, e.g. a limit
        // of 110 gives 5.
        m_view.m_pageList.numItems = BagModel.Ins.storeHouseLimitMax/20;
        m_view.m_storeHouseList.numItems = BagModel.Ins.storeHouseLimitMax;
    }

    private void storeHouseListRenderer(int index, GObject cell)
    {
        var item = cell as UI_Public.UI_ItemPublicFrame;
        // The index is stored first and stays as the data for empty and locked cells; an occupying
        // BagItem replaces it, and onClickStoreHouseItem branches on that type.
        item.data = index;

        // Same as index < storeHouseCellCount, e.g. with 40 unlocked cells and a limit of 60,
        // indices 0 to 39 are open and 40 to 59 show the lock.
        if (index <= BagModel.Ins.storeHouseCellCount - 1)
        {
            item.m_lockCon.selectedIndex = 0;
            var itemDic = BagModel.Ins.GetStoreHouseItemList();

            // Items are keyed by cell index, so an unlocked slot with no key is an empty cell.
            if (itemDic.ContainsKey(index))
            {
                var itemData = itemDic[index];
                item.data = itemData;
                item.m_qualityCon.selectedIndex = itemData.ItemQuality;
                FGUIUtils.ShowItemIcon(item.m_itemIcon, itemData.Icon, IconType.PropItem);
                FGUIUtils.TryShowEquipMagicIcon(item, itemData);
                FGUIUtils.TryShowAbsorbArtifact(item, itemData);
                item.m_num.text = itemData.Count.ToString();
                item.m_bindCtrl.selectedIndex = itemData.Bind;
                item.m_artifacLevelCon.selectedIndex = itemData.GetArtifactLevel;
            }
            else {
                resetBagItemList(item);
            }

        }
        else if (index > BagModel.Ins.storeHouseCellCount - 1)
        {
            item.m_itemIcon.texture = null;
            item.m_qualityCon.selectedIndex = 0;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_lockCon.selectedIndex = 1;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_num.text = "";
            item.m_magicCtrl.selectedIndex = 0;
            item.m_absorbCon.selectedIndex = 0;
            item.m_artifacLevelCon.selectedIndex = 0;

        }
    }



    private void bagListRenderer(int index, GObject cell)
    {
        var item = cell as UI_Public.UI_ItemPublicFrame;
        item.data = index;

        // Same split as the storehouse renderer, with bagCurCellCount as the unlocked limit and
        // bagMaxCellCount, the list size, as the total.
        if (index <= BagModel.Ins.bagCurCellCount - 1)
        {
            item.m_lockCon.selectedIndex = 0;
            var itemDic = BagModel.Ins.GetBagItemDic();

            if (itemDic.ContainsKey(index))
            {
                var itemData = itemDic[index];
                item.data = itemData;
                item.m_qualityCon.selectedIndex = itemData.ItemQuality;
                FGUIUtils.ShowItemIcon(item.m_itemIcon, itemData.Icon, IconType.PropItem);
                FGUIUtils.TryShowEquipMagicIcon(item, itemData);
                FGUIUtils.TryShowAbsorbArtifact(item, itemData);
                item.m_artifacLevelCon.selectedIndex = itemData.GetArtifactLevel;
                item.m_num.text = itemData.Count.ToString();
                item.m_bindCtrl.selectedIndex = itemData.Bind;
                // The cell is disabled when the item's config place is nonzero; the other branches
                // set enabled back to true because cells are reused.
                item.enabled = itemData.Config.place == 0;

            }
            else
            {
                resetBagItemList(item);
            }
        }
        else if (index > BagModel.Ins.bagCurCellCount - 1)
        {
            item.m_itemIcon.texture = null;
            item.m_qualityCon.selectedIndex = 0;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_lockCon.selectedIndex = 1;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_num.text = "";
            item.m_magicCtrl.selectedIndex = 0;
            item.m_absorbCon.selectedIndex = 0;
            item.m_artifacLevelCon.selectedIndex = 0;
            item.enabled = true;
        }
    }

    /// <summary>
    /// Clears an unlocked but empty cell; both renderers use it.
    /// </summary>
    private void resetBagItemList(UI_Public.UI_ItemPublicFrame item)
    {
        item.m_itemIcon.icon = "";
        item.m_qualityCon.selectedIndex = 7; //空边框状态
        item.m_bindCtrl.selectedIndex = 0;
        item.m_bindCtrl.selectedIndex = 0;
        item.m_magicCtrl.selectedIndex = 0;
        item.m_absorbCon.selectedIndex = 0;
        item.m_artifacLevelCon.selectedIndex = 0;
        item.m_num.text = "";
        item.enabled = true;
    }

    private void onClickBagItem(EventContext context)
    {
        var item = context.data as UI_Public.UI_ItemPublicFrame;
        // Data is a BagItem for occupied cells and a boxed int index otherwise, as bagListRenderer
        // sets it.
        if (item.data != null)
        {
            if (item.data is BagItem)
            {
                // 点击道具
                var itemData = item.data as BagItem;
                if (context.inputEvent.isDoubleClick) // 双击
                {
                    bool isShiftAble = true;
                    // Linear scan of the config list of item ids that may not go into the
                    // storehouse; a single match blocks the move.
                    for (int i = 0; i < ConfigAllControlVO.canNotPutWare.GetLength(0); i++)
                    {
                        if (itemData.ConfigId == ConfigAllControlVO.canNotPutWare[i])
                        {
                            isShiftAble = false;
                            break;
                        }
                    }

                    if (isShiftAble)
                    {
                        // The bag handler passes 1 and the storehouse handler passes 2 as the
                        // first argument, along with the item's own Index.
                        ProxyMgr.Ins.bagProxy.ReqShiftItem(1, itemData.Index);
                    }
                    else
                    {
                        TipsMgr.Ins.ShowErrorTips(38005);
                    }

                }
                else
                {
                    ItemTipsMgr.Ins.ShowItemTipPanel(itemData.Id, TipsType.StoreHouseBagItem, item);
                }

            }
            else if ((int)item.data >= BagModel.Ins.bagCurCellCount) // 道具栏
            {
                var curPackageIdx = BagModel.Ins.bagAddNum;
                var costItemId = ConfigAllControlVO.packgaeHouseItemId;
                // The row is BagModel.bagAddNum and column 1 holds the cost count passed on, e.g.
                // bagAddNum 2 reads packageExtendCost[2, 1].
                var curCostNum = ConfigAllControlVO.packageExtendCost[curPackageIdx, 1];
                TipsMgr.Ins.OpenUseItemTips(costItemId, curCostNum, 1, 1); // 1扩展包裹
            }
        }

        // Clears the list's selection highlight after every click, whether it was handled or not.
        item.selected = false;
    }

    private void onClickStoreHouseItem(EventContext context)
    {
        var item = context.data as UI_Public.UI_ItemPublicFrame;
        if (item.data != null)
        {
            if (item.data is BagItem)
            {
                // 点击道具
                var itemData = item.data as BagItem;
                if (context.inputEvent.isDoubleClick) // 双击
                {
                    ProxyMgr.Ins.bagProxy.ReqShiftItem(2, itemData.Index);
                }
                else
                {
                    ItemTipsMgr.Ins.ShowItemTipPanel(itemData.Id, TipsType.StoreHouseItem, item);
                }
            }
            else if ((int)item.data >= BagModel.Ins.storeHouseCellCount) // 道具栏
            {
                var curPackageIdx = BagModel.Ins.storeHouseAddNum;
                var costItemId = ConfigAllControlVO.packgaeHouseItemId;
                var curCostNum = ConfigAllControlVO.capacityexpandWarehouse[curPackageIdx, 1];

                TipsMgr.Ins.OpenUseItemTips(costItemId, curCostNum, 1, 2); // 2扩展仓库
            }
        }

        item.selected = false;
    }

    private void onClickSortBagBtn()
    {
        // The sort request takes 1 for the bag and 2 for the storehouse, matching the first
        // argument of ReqShiftItem in the click handlers.
        ProxyMgr.Ins.bagProxy.ReqSortOutItem(1);
    }

    private void onClickSortStoreHouseBtn()
    {
        ProxyMgr.Ins.bagProxy.ReqSortOutItem(2);
    }
}
