/*
 * Shows two virtual grids, one for the player's bag and one for the world storehouse, and moves
 * items between them. Both grids draw their cells on demand from BagModel.Ins. A cell index below
 * the unlocked count shows an item or an empty slot, and a cell at or above it shows a locked
 * slot. Clicking a filled cell opens its tip, double-clicking sends a shift request, and clicking
 * a locked cell offers the capacity-expansion item. Bag and storehouse update events redraw the
 * grids. RefreshView must run before any click handler, because it creates the index buffer those
 * handlers fill.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Bag;
using UI_Public;
using UnityEngine;
using BrinoVex;


namespace ILGame
{
    public class ItemPageWorldView : UIViewBase
    {
        private UI_ItemPageWorldView m_view;
        /// <summary>
        /// Reused buffer of cell indexes sent with each shift request. It is cleared before each
        /// use and created only in RefreshView, so the click and one-key handlers depend on
        /// RefreshView having run first.
        /// </summary>
        private List<int> sendItemIndexList; 


        /// <summary>
        /// Wires buttons and renderers once. Nothing is drawn until RefreshView or an update event
        /// sets numItems.
        /// </summary>
        public override void Init(GComponent ui, UIWindowBase window)
        {
            base.Init(ui, window);
            m_view = getUiWindow<UI_ItemPageWorldView>();
            initView();
        }

        public override void AddListener()
        {
            // Both handlers only reset numItems. That is enough to make each virtual list re-run
            // its renderer for the cells it shows.
            EventDispatcher.AddEventListener(EventID.BagList_Update, refreshBag);
            EventDispatcher.AddEventListener(EventID.WorldStoreHouse_Update, refreshStoreHouse);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshBag);
            EventDispatcher.RemoveEventListener(EventID.WorldStoreHouse_Update, refreshStoreHouse);
        }

        private void initView()
        {
            m_view.m_sortItemBtn.onClick.Add(OnClickSortBagBtn);
            m_view.m_oneKeysortItemBtn.onClick.Add(OnClickOneKeySortItemBtn);
            m_view.m_sortStoreHouseBtn.onClick.Add(OnClickSortStoreHouseBtn);
            m_view.m_bagList.onClickItem.Add(OnClickBagItem);
            // The renderer is assigned before the list is made virtual, because a virtual list
            // builds every visible cell only through itemRenderer.
            m_view.m_bagList.itemRenderer = BagListRenderer;
            m_view.m_bagList.SetVirtual();
            m_view.m_storeHouseList.onClickItem.Add(OnClickStoreHouseItem);
            m_view.m_storeHouseList.itemRenderer = StoreHouseListRenderer;
            m_view.m_storeHouseList.SetVirtual();
        }

        public void RefreshView()
        {
            // Created lazily so that repeated RefreshView calls keep the same buffer.
            if(sendItemIndexList == null)
            {
                sendItemIndexList = new List<int>();
            }
            refreshBag();
            refreshStoreHouse();
        }
        private void refreshBag()
        {
            // The list is sized to the maximum cell count, not the unlocked count, so locked cells
            // are drawn too. For example, with a maximum of 100 and 60 unlocked, cells 60 to 99
            // render as locked.
            m_view.m_bagList.numItems = BagModel.Ins.bagMaxCellCount;

        }
        private void refreshStoreHouse()
        {
            m_view.m_storeHouseList.numItems = BagModel.Ins.storeHouseWorldMaxCellCount;
        }

        /// <summary>
        /// Cell data starts as the int index and is replaced by the BagItem when the slot holds
        /// one. OnClickStoreHouseItem tells these two cases apart by the data's type.
        /// </summary>
        private void StoreHouseListRenderer(int index, GObject cell)
        {
            var item = cell as UI_ItemPublicFrame;
            item.data = index;
            if (index < BagModel.Ins.storeHouseWorldCellCount)
            {
                item.m_lockCon.selectedIndex = 0;
                var storeHouseWorldItemList = BagModel.Ins.GetStoreHouseWorldItemList();
                // The list is keyed by cell index, so a missing key means an unlocked but empty
                // cell.
                if (storeHouseWorldItemList.ContainsKey(index))
                {
                    var bagItem = storeHouseWorldItemList[index];
                    item.data = bagItem;
                    item.m_qualityCon.selectedIndex = bagItem.ItemQuality;
                    FGUIUtils.ShowItemIcon(item.m_itemIcon, bagItem.Icon, IconType.PropItem);
                    FGUIUtils.TryShowEquipMagicIcon(item, bagItem);
                    FGUIUtils.TryShowAbsorbArtifact(item, bagItem);
                    item.m_num.text = bagItem.Count.ToString();
                    item.m_bindCtrl.selectedIndex = bagItem.Bind;
                    item.m_artifacLevelCon.selectedIndex = bagItem.GetArtifactLevel;
                }
                else
                {
                    ResetBagItemList(item);
                }
            }
            else
            {
                // Locked cell: every indicator is cleared and the lock page is shown. Virtual
                // lists reuse cell objects, so anything the previous occupant set must be reset
                // here.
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

        /// <summary>
        /// Same layout rules as the storehouse renderer, plus an enabled flag taken from the item's
        /// config place.
        /// </summary>
        private void BagListRenderer(int index, GObject cell)
        {
            var item = cell as UI_ItemPublicFrame;
            item.data = index;
            if (index < BagModel.Ins.bagCurCellCount)
            {
                item.m_lockCon.selectedIndex = 0;
                var worldBagItemDic = BagModel.Ins.GetBagItemDic();
                if (worldBagItemDic.ContainsKey(index))
                {
                    var bagItem = worldBagItemDic[index];
                    item.data = bagItem;
                    item.m_qualityCon.selectedIndex = bagItem.ItemQuality;
                    FGUIUtils.ShowItemIcon(item.m_itemIcon, bagItem.Icon, IconType.PropItem);
                    FGUIUtils.TryShowEquipMagicIcon(item, bagItem);
                    FGUIUtils.TryShowAbsorbArtifact(item, bagItem);
                    item.m_num.text = bagItem.Count.ToString();
                    item.m_bindCtrl.selectedIndex = bagItem.Bind;
                    item.m_artifacLevelCon.selectedIndex = bagItem.GetArtifactLevel;
                    // Only items whose config place is 1 stay clickable; other items are shown but
                    // disabled. OnClickOneKeySortItemBtn uses the same check when choosing what to
                    // shift.
                    if (bagItem.Config.place == 1)
                        item.enabled = true;
                    else
                        item.enabled = false;
                }
                else
                {
                    ResetBagItemList(item);

                }
            }
            else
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
                // Re-enabled because a reused cell may have been disabled while it showed an item
                // that cannot move.
                item.enabled = true;
            }
        }

        /// <summary>
        /// Gives a cell the empty-but-unlocked look: icon cleared, quality controller on page 7,
        /// all badges off and the count blank. It also re-enables the cell, since a disabled item
        /// may have used it before.
        /// </summary>
        private void ResetBagItemList(UI_ItemPublicFrame item)
        {
            item.m_itemIcon.icon = "";
            item.m_qualityCon.selectedIndex = 7;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_magicCtrl.selectedIndex = 0;
            item.m_absorbCon.selectedIndex = 0;
            item.m_artifacLevelCon.selectedIndex = 0;
            item.m_num.text = "";
            item.enabled = true;
        }

        /// <summary>
        /// context.data is the clicked cell. Its data is a BagItem for a filled cell or the int
        /// index for an empty or locked one, as set by BagListRenderer.
        /// </summary>
        private void OnClickBagItem(EventContext context)
        {
            var selectedFrame = context.data as UI_ItemPublicFrame;
            if (selectedFrame.data != null)
            {
                
                if (selectedFrame.data is BagItem)
                {
                    var bagItem = selectedFrame.data as BagItem;
                    if (context.inputEvent.isDoubleClick)
                    {
                        // A double click sends just this one index with code 1; the storehouse
                        // side sends code 2.
                        sendItemIndexList.Clear();
                        sendItemIndexList.Add(bagItem.Index);
                        ProxyMgr.Ins.bagProxy.ReqShiftWorldItem(1, sendItemIndexList);
                    }
                    else
                    {
                        ItemTipsMgr.Ins.ShowItemTipPanel(bagItem.Id, TipsType.StoreHouseWorldBagItem, selectedFrame);
                    }
                }
                else if ((int) selectedFrame.data >= BagModel.Ins.bagCurCellCount)
                {
                    // Locked cell: the cost row is chosen by how many expansions have already been
                    // done. For example, bagAddNum 2 reads row 2, column 1 of packageExtendCost.
                    var addNum = BagModel.Ins.bagAddNum;
                    var itemId = ConfigAllControlVO.packgaeHouseItemId;
                    var count = ConfigAllControlVO.packageExtendCost[addNum, 1];
                    TipsMgr.Ins.OpenUseItemTips(itemId, count, 1, 1);   
                }
            }

            // Deselected so the list keeps no highlight after a click.
            selectedFrame.selected = false;
        }


        /// <summary>
        /// Mirrors OnClickBagItem for the storehouse, using code 2 for shifts, the storehouse
        /// expansion cost table and 2 as the last tip argument.
        /// </summary>
        private void OnClickStoreHouseItem(EventContext context)
        {
            var selectedFrame = context.data as UI_ItemPublicFrame;
            if (selectedFrame.data != null)
            {
                if (selectedFrame.data is BagItem)
                {
                    var bagItem = selectedFrame.data as BagItem;
                    if (context.inputEvent.isDoubleClick)
                    {
                        sendItemIndexList.Clear();
                        sendItemIndexList.Add(bagItem.Index);
                        ProxyMgr.Ins.bagProxy.ReqShiftWorldItem(2, sendItemIndexList);
                    }
                    else
                    {
                        ItemTipsMgr.Ins.ShowItemTipPanel(bagItem.Id, TipsType.StoreHouseWorldItem,selectedFrame);
                    }
                }
                else if ((int) selectedFrame.data >= BagModel.Ins.storeHouseWorldCellCount)
                {
                    var addNum = BagModel.Ins.storeHouseWorldAddNum;
                    var itemId = ConfigAllControlVO.packgaeHouseItemId;
                    var count = ConfigAllControlVO.capacityexpandWarehouse[addNum, 1];
                    TipsMgr.Ins.OpenUseItemTips(itemId, count, 1, 2);
                }
            }

            selectedFrame.selected = false;
        }

        private void OnClickSortBagBtn()
        {
            // Sort request code 1 for the bag; the storehouse button sends 3.
            ProxyMgr.Ins.bagProxy.ReqSortOutItem(1);
        }

        /// <summary>
        /// Collects every bag item whose config place is 1, in dictionary order, and sends them in
        /// a single shift request. With no such items, an empty list is sent.
        /// </summary>
        private void OnClickOneKeySortItemBtn()
        {
            sendItemIndexList.Clear();
            foreach (var item in BagModel.Ins.GetBagItemDic())
            {
                if (item.Value.Config.place == 1)
                {
                    sendItemIndexList.Add(item.Value.Index);
                }
            }

            ProxyMgr.Ins.bagProxy.ReqShiftWorldItem(1, sendItemIndexList);
        }

        private void OnClickSortStoreHouseBtn()
        {
            ProxyMgr.Ins.bagProxy.ReqSortOutItem(3);
            
        }
    }
}
