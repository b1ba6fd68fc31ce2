/*
 * Reward warehouse page shown beside the player's bag. The bag list draws bagMaxCellCount cells
 * and locks those past bagCurCellCount, while the reward list draws LaiJiCardWarehouse slots
 * filled from LuckCardModel. initView wires the handlers and asks luckCardProxy for the warehouse
 * contents, and the BagList_Update and LuckCardBagUpdate events redraw the lists. Each cell's data
 * holds its BagItem or, for an empty cell, its int index, and the click handlers branch on that.
 * Single clicks build m_selectIndexs for the get and throw buttons, while double-click, one-key
 * get and sort send their own requests.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Public;
using UI_StoreHouse;
using BrinoVex;

public class RewardStoreHouseView : UIViewBase
{
    private UI_RewardPageView m_view;

    /// <summary>
    /// Warehouse contents keyed by slot index. It stays null until refreshStoreHouse runs, and the
    /// sort and one-key buttons read its Count.
    /// </summary>
    private Dictionary<int, BagItem> m_storeHouseItems;

    public override void Init(GComponent ui)
    {
        base.Init(ui);

        m_view = getUiWindow<UI_RewardPageView>();

        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBag);
        EventDispatcher.AddEventListener(EventID.LuckCardBagUpdate, refreshStoreHouse);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBag);
        EventDispatcher.RemoveEventListener(EventID.LuckCardBagUpdate, refreshStoreHouse);
    }

    private void initView()
    {
        m_view.m_sortBtn.onClick.Add(onClickSortStoreHouseBtn);
        m_view.m_throwBtn.onClick.Add(onClickGiveUpBtn);
        m_view.m_getBtn.onClick.Add(onClickGetBtn);
        m_view.m_oneKeyGetBtn.onClick.Add(onClickOneKeyGetBtn);

        m_view.m_bagList.onClickItem.Add(onClickBagItem);
        m_view.m_bagList.itemRenderer = bagListRenderer;
        // The bag list is virtual, so cells are recycled; each render path therefore sets the lock
        // state and contents again.
        m_view.m_bagList.SetVirtual();

        m_view.m_rewardBagList.onClickItem.Add(onClickStoreHouseItem);
        m_view.m_rewardBagList.itemRenderer = storeHouseListRenderer;

        HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouse();
    }

    public void RefreshView()
    {
        refreshBag();
        refreshStoreHouse();
    }

    //刷新背包
    private void refreshBag()
    {
        // Uses the maximum cell count, so locked cells past bagCurCellCount are drawn too.
        m_view.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
    }

    /// <summary>
    /// The page count uses integer division, so 100 slots give 5 pages and 110 slots also give 5.
    /// The dictionary is fetched before numItems is set, because the renderer reads
    /// m_storeHouseItems.
    /// </summary>
    private void refreshStoreHouse()
    {
        //每页20个格
        m_view.m_pageList.numItems = ConfigAllControlVO.LaiJiCardWarehouse / 20;
        m_storeHouseItems = HotSingleton<LuckCardModel>.Ins.GetStoreHouseList();
        m_view.m_rewardBagList.numItems = ConfigAllControlVO.LaiJiCardWarehouse;
    }

    private void storeHouseListRenderer(int index, GObject cell)
    {
        UI_ItemPublicFrame item = cell as UI_ItemPublicFrame;
        // data starts as the index and is replaced by the BagItem when the slot is filled;
        // onClickStoreHouseItem relies on this to ignore empty slots.
        item.data = index;
        // Reward cells are never shown locked.
        item.m_lockCon.selectedIndex = 0;
        if (m_storeHouseItems.ContainsKey(index))
        {
            BagItem dataItem = m_storeHouseItems[index];
            item.data = dataItem;
            item.m_qualityCon.selectedIndex = dataItem.ItemQuality;
            FGUIUtils.ShowItemIcon(item.m_itemIcon, dataItem.Icon, IconType.PropItem);
            item.m_num.text = dataItem.Count.ToString();
        }
        else
        {
            resetBagItemList(item);
        }
    }

    private void bagListRenderer(int index, GObject cell)
    {
        UI_ItemPublicFrame item = cell as UI_ItemPublicFrame;
        item.data = index;
        // Only cells below bagCurCellCount show contents. Locked cells switch to lock page 1
        // without clearing the icon or count.
        if (index < HotSingleton<BagModel>.Ins.bagCurCellCount)
        {
            item.m_lockCon.selectedIndex = 0;
            Dictionary<int, BagItem> bagItemList = HotSingleton<BagModel>.Ins.GetBagItemDic();
            if (bagItemList.ContainsKey(index))
            {
                BagItem dataItem = bagItemList[index];
                item.data = dataItem;
                item.m_qualityCon.selectedIndex = dataItem.ItemQuality;
                FGUIUtils.ShowItemIcon(item.m_itemIcon, dataItem.Icon, IconType.PropItem);
                item.m_num.text = dataItem.Count.ToString();
            }
            else
            {
                resetBagItemList(item);
            }
        }
        else
        {
            item.m_lockCon.selectedIndex = 1;
        }
    }
    private void resetBagItemList(UI_ItemPublicFrame item)
    {
        // Clears the icon, quality and count so a recycled cell shows as empty.
        item.m_itemIcon.icon = "";
        item.m_qualityCon.selectedIndex = 0;
        item.m_num.text = "";
    }

    private void onClickBagItem(EventContext context)
    {
        UI_ItemPublicFrame clickCell = context.data as UI_ItemPublicFrame;
        if (clickCell.data != null)
        {
            if (clickCell.data is BagItem)
            {
                BagItem bagItem = clickCell.data as BagItem;
                HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(bagItem.Id, TipsType.RestsWindowBagItem, clickCell, bagItem);
            }
            else if (((int)clickCell.data >= HotSingleton<BagModel>.Ins.bagCurCellCount))
            {
                // This is reached for a locked cell, whose int data is at or past bagCurCellCount.
                // The cost row is bagAddNum; for example, bagAddNum 3 reads
                // capacityexpandWarehouse[3,1] as the count of packgaeHouseItemId needed. Empty
                // unlocked cells match neither branch.
                int wareHouseIndex = HotSingleton<BagModel>.Ins.bagAddNum;
                int needItemId = ConfigAllControlVO.packgaeHouseItemId;
                int needItemNum = ConfigAllControlVO.capacityexpandWarehouse[wareHouseIndex,1];
                HotSingleton<TipsMgr>.Ins.OpenUseItemTips(needItemId, needItemNum, 1, 1);
            }
        }
        // Bag cells are always deselected, so the bag list never keeps a selection.
        clickCell.selected = false;
    }

    /// <summary>
    /// Slot indexes (BagItem.Index) picked in the reward list. A single click adds an index or
    /// removes it if already present.
    /// </summary>
    private List<int> m_selectIndexs = new List<int>();
    private void onClickStoreHouseItem(EventContext context)
    {
        UI_ItemPublicFrame item = context.data as UI_ItemPublicFrame;
        if (item.data != null)
        {
            if (item.data is BagItem)
            {
                BagItem bagItem = item.data as BagItem;
                if (context.inputEvent.isDoubleClick)
                {
                    // A double-click drops any earlier selection and sends only this item's index.
                    m_selectIndexs.Clear();
                    m_selectIndexs.Add(bagItem.Index);
                    HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseReceive(m_selectIndexs);
                    m_selectIndexs.Clear();
                    m_view.m_rewardBagList.ClearSelection();
                }
                else
                {
                    if (!m_selectIndexs.Contains(bagItem.Index))
                    {
                        m_selectIndexs.Add(bagItem.Index);
                    }
                    else
                    {
                        m_selectIndexs.Remove(bagItem.Index);
                    }
                }
            }
            else
            {
                // Empty slots are deselected and never added to the selection.
                item.selected = false;
            }
        }
    }

    private void onClickGiveUpBtn()
    {
        // The request is sent only when something is selected, but the selection is cleared either
        // way.
        if (m_selectIndexs.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseDiscard(m_selectIndexs);
        }
        m_selectIndexs.Clear();
        m_view.m_rewardBagList.ClearSelection();
    }

    private void onClickGetBtn()
    {
        // The same guard and clearing as the throw button, sending a receive request for the
        // selected slots instead.
        if (m_selectIndexs.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseReceive(m_selectIndexs);
        }
        m_selectIndexs.Clear();
        m_view.m_rewardBagList.ClearSelection();
    }

    private void onClickOneKeyGetBtn()
    {
        if (m_storeHouseItems.Count > 0)
        {
            // Passes null instead of an index list. The request is sent only when the warehouse
            // has items.
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseReceive(null);
        }
        m_selectIndexs.Clear();
        m_view.m_rewardBagList.ClearSelection();
    }

    private void onClickSortStoreHouseBtn()
    {
        // The tidy request is also sent only when the warehouse has items, and the selection is
        // cleared afterward.
        if (m_storeHouseItems.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqWarehouseTidy();
        }
        m_selectIndexs.Clear();
        m_view.m_rewardBagList.ClearSelection();
    }

}
