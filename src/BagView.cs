/*
 * Drives the bag tab of the bag window: a virtual grid of item cells, five worn-equipment slots
 * and a player model preview. Init wires the buttons and the list renderer once. RefreshView runs
 * from BagWindow.Show and on the bag-list event; it sizes the grid to BagModel's maximum cell
 * count and redraws the slots. A page controller switches the grid between browsing with tips and
 * two multi-select pages, one for cookable and one for composable items. The chosen bag indices
 * are collected in a list, which the cooking or compose button sends to the bag proxy. Red dots on
 * equipment cells are tracked per rendered cell, so an equipment-list event can recompute them
 * without re-rendering the grid.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_Bag;
using UI_Public;
using UnityEngine;
using Logger = Zero.Log;
using ILGame;
using BrinoVex;

public class BagView : UIViewBase
{
    /// <summary>
    /// Typed handle to the component given to Init; every control used below is reached through it.
    /// </summary>
    private UI_BagView m_view;


    /// <summary>
    /// Page controller index: 0 browses with tips, 1 selects cookable items and 2 selects
    /// composable items.
    /// </summary>
    private int m_curPage;

    /// <summary>
    /// Bag indices (BagItem.Index) of the cells selected on page 1 or 2; emptied on every page
    /// change and after each compose or cooking request.
    /// </summary>
    private List<int> m_selectIndexList;


    //方便刷新红点
    private Dictionary<UI_ItemPublicFrame, BagItem> equipCellDic;
    /// <summary>
    /// m_bagWindow must be set before RefreshView runs, because RefreshView adds the player model
    /// through it. Both collections are created before initView, so the renderer and click handlers
    /// never see them null.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_view = this.getUiWindow<UI_BagView>();
        m_bagWindow = getWindow<BagWindow>();

        m_selectIndexList = new List<int>();
        equipCellDic = new Dictionary<UI_ItemPublicFrame, BagItem>();

        initView();
    }


    /// <summary>
    /// Bag-list updates trigger a full refresh, while equipment-list updates only redraw the five
    /// slots and the equipment red dots. RemoveListener detaches the same two handlers.
    /// </summary>
    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.BagList_Update, RefreshView);
        EventDispatcher.AddEventListener(EventID.EquipList_Update, refreshEquipList);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, RefreshView);
        EventDispatcher.RemoveEventListener(EventID.EquipList_Update, refreshEquipList);
    }


    private void initView()
    {
        m_view.m_storeHouseBtn.onClick.Add(onClickOpenStoreHouse);

        m_view.m_sortOutBtn.onClick.Add(onClickSortBagBtn);
        m_view.m_commposeBtn.onClick.Add(onClickItemComposeBtn);
        m_view.m_foodBtn.onClick.Add(onClickItemCookingBtn);

        m_view.m_bagFunctionBtn.onClick.Add(bagFunctionBtnClick);

        // Each slot click first sets m_equipSelect to that slot's state (1 to 5), then shows the
        // worn item's tip if the slot is filled.
        m_view.m_weapon.onClick.Add(() => { m_view.m_equipSelect.selectedIndex = 1; onClickWeapon(m_view.m_weapon); });
        m_view.m_clothes.onClick.Add(() => { m_view.m_equipSelect.selectedIndex = 2; onClickClothes(m_view.m_clothes); });
        m_view.m_head.onClick.Add(() => { m_view.m_equipSelect.selectedIndex = 3; onClickHead(m_view.m_head); });
        m_view.m_necklace.onClick.Add(() => { m_view.m_equipSelect.selectedIndex = 4; onClickNecklace(m_view.m_necklace); });
        m_view.m_belt.onClick.Add(() => { m_view.m_equipSelect.selectedIndex = 5; onClickBelt(m_view.m_belt); });


        // SetVirtual makes the list reuse a small set of cell objects. That is why bagListRenderer
        // resets every cell it draws, and why equipCellDic is keyed by cell object.
        m_view.m_pageCtrl.onChanged.Add(pageChange);

        m_view.m_bagList.onClickItem.Add(onClickItem);
        m_view.m_bagList.itemRenderer = bagListRenderer;
        m_view.m_bagList.SetVirtual();
    }

    private void bagFunctionBtnClick()
    {
        // The target is looked up by the player's birth village, and with no entry for that
        // village nothing happens. On a hit the player starts moving to the NPC and the bag window
        // is closed if it is open.
        if (ConfigAllControlVO.EquipPathfinding.TryGetValue(HotSingleton<PlayerModel>.Ins.PlayerData.BirthVillage, out int pathfindingId))
        {
            FGUIUtils.AutoMoveNPCPos(pathfindingId);

            if (Singleton<WindowManager>.Instance.IsOpenWindow<BagWindow>())
            {
                Singleton<WindowManager>.Instance.Close<BagWindow>();
            }
        }

    }


    #region 刷新试图

    BagWindow m_bagWindow;

    private UIModel m_model = null;
    /// <summary>
    /// The model is created once through the owning BagWindow. Later refreshes only switch it to
    /// the player's current animation id, so repeated refreshes don't add more models.
    /// </summary>
    public void RefreshView()
    {
        if (m_model == null)
        {
            m_model = m_bagWindow.AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(), m_view.m_model);
        }
        else
        {
            m_model.SetAnimation((uint)ThingMgr.gRole.getPlayerAnimationId());
        }

        // The grid always has bagMaxCellCount cells, and those at or above bagCurCellCount render
        // as locked. For example, with a maximum of 100 and 60 unlocked, indices 60 to 99 show the
        // lock state.
        m_view.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;



        refreshEquipList();
    }

    /// <summary>
    /// Clears the list's selection and m_selectIndexList together so they stay in step. It enables
    /// multiple selection on the select pages, then re-renders so the greying matches the new page.
    /// </summary>
    private void pageChange()
    {
        m_curPage = m_view.m_pageCtrl.selectedIndex;
        m_view.m_bagList.ClearSelection();

        if (m_curPage == 0)
        {
            m_view.m_bagList.selectionMode = ListSelectionMode.None;
        }
        else
        {
            m_view.m_bagList.selectionMode = ListSelectionMode.Multiple;
        }

        m_selectIndexList.Clear();
        m_view.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
    }


    /// <summary>
    /// item.data starts as the int index and is replaced by the BagItem only when that unlocked
    /// slot holds an item; onClickItem uses this type to tell filled cells from empty or locked
    /// ones. grayed is reset first because a reused cell keeps the state of its previous index.
    /// </summary>
    private void bagListRenderer(int index, GObject cell)
    {
        UI_ItemPublicFrame item = cell as UI_ItemPublicFrame;
        item.data = index;
        item.grayed = false;

        if (index < HotSingleton<BagModel>.Ins.bagCurCellCount)
        {
            item.m_lockCon.selectedIndex = 0;

            var BagItemDic = HotSingleton<BagModel>.Ins.GetBagItemDic();

            if (BagItemDic.ContainsKey(index))
            {
                var tdata = BagItemDic[index];
                item.data = tdata;
                item.m_qualityCon.selectedIndex = tdata.ItemQuality;
                FGUIUtils.ShowItemIcon(item.m_itemIcon, tdata.Icon, IconType.PropItem);

                FGUIUtils.TryShowEquipMagicIcon(item, tdata);

                item.m_num.text = tdata.Count.ToString();
                item.m_bindCtrl.selectedIndex = tdata.Bind;
                item.m_absorbCon.selectedIndex = 0;
                FGUIUtils.TryShowAbsorbArtifact(item, tdata);
                item.m_artifacLevelCon.selectedIndex = tdata.GetArtifactLevel;

                // Greying marks items that can't be picked on the current page. onClickItem
                // applies the same canCooking and canCompose checks and deselects such cells.
                if (m_curPage == 1)
                {
                    if (!tdata.canCooking)
                    {
                        item.grayed = true;
                    }
                }
                else if (m_curPage == 2)
                {
                    if (!tdata.canCompose)
                    {
                        item.grayed = true;
                    }
                }

                trySetCellRed(item, tdata);

            }
            else
            {
                // Unlocked but empty slot: clears the visuals and drops any equipment red-dot
                // tracking the reused cell had.
                resetBagItemList(item);
                tryRemoveEquipCell(item);
            }
        }
        else
        {
            // Locked slot: clears every visual the filled branch may have set, then shows the lock
            // state.
            item.m_itemIcon.texture = null;
            item.m_qualityCon.selectedIndex = 0;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_lockCon.selectedIndex = 1;
            item.m_num.text = "";
            item.m_redpoint.visible = false;
            item.m_magicCtrl.selectedIndex = 0;
            item.m_absorbCon.selectedIndex = 0;
            item.m_artifacLevelCon.selectedIndex = 0;
            tryRemoveEquipCell(item);
        }

    }

    /// <summary>
    /// Equipment cells are remembered so refreshTotalEquipRed can update them later. Other items
    /// take the item's own red-dot flag and are forgotten, because this cell may have shown
    /// equipment before.
    /// </summary>
    private void trySetCellRed(UI_ItemPublicFrame cell, BagItem data)
    {
        if (data.isEquipItem())
        {
            equipCellDic[cell] = data;
            setEquipRed(cell, data);
        }
        else
        {
            tryRemoveEquipCell(cell);
            cell.m_redpoint.visible = data.ItemRedDot;
        }
    }

    /// <summary>
    /// Does nothing for a cell that is not tracked.
    /// </summary>
    private void tryRemoveEquipCell(UI_ItemPublicFrame cell)
    {
        if (equipCellDic.TryGetValue(cell, out _))
        {
            equipCellDic.Remove(cell);
        }
    }

    /// <summary>
    /// Recomputes the red dot of every tracked equipment cell against the slots that are worn now.
    /// </summary>
    private void refreshTotalEquipRed()
    {
        foreach (var VARIABLE in equipCellDic)
        {
            setEquipRed(VARIABLE.Key, VARIABLE.Value);
        }
    }

    /// <summary>
    /// A bag equipment cell shows a red dot when the slot it fits is empty. placeApparel is cast
    /// directly to EquipPos, except for value 4, which counts as empty if either UpJewelry or
    /// DownJewelry is free.
    /// </summary>
    private void setEquipRed(UI_ItemPublicFrame cell, BagItem data)
    {
        if (data.EquipConfig.placeApparel == 4) //四号为坠饰
        {
            cell.m_redpoint.visible = HotSingleton<BagModel>.Ins.GetEquipByPos(EquipPos.DownJewelry) == null || HotSingleton<BagModel>.Ins.GetEquipByPos(EquipPos.UpJewelry) == null;
        }
        else
        {
            EquipPos pos = (EquipPos)data.EquipConfig.placeApparel;
            cell.m_redpoint.visible = HotSingleton<BagModel>.Ins.GetEquipByPos(pos) == null;
        }
    }

    /// <summary>
    /// 重置背包条目数据
    /// </summary>
    /// <param name="item"></param>
    private void resetBagItemList(UI_ItemPublicFrame item)
    {
        // Quality index 7 is used here and for empty equipment slots, while locked cells use 0.
        item.m_itemIcon.texture = null;
        item.m_qualityCon.selectedIndex = 7;
        item.m_bindCtrl.selectedIndex = 0;
        item.m_num.text = "";
        item.m_redpoint.visible = false;
        item.m_magicCtrl.selectedIndex = 0;
        item.m_absorbCon.selectedIndex = 0;
        item.m_artifacLevelCon.selectedIndex = 0;
    }

    /// <summary>
    /// 刷新身上装备
    /// </summary>
    void refreshEquipList()
    {
        // The slot pairing is fixed: necklace shows UpJewelry and belt shows DownJewelry. Bag
        // equipment red dots are recomputed afterwards, because they depend on which slots are
        // filled.
        SetEquipItem(m_view.m_weapon as UI_ItemPublicFrame, EquipPos.Equip);
        SetEquipItem(m_view.m_clothes as UI_ItemPublicFrame, EquipPos.Clothes);
        SetEquipItem(m_view.m_head as UI_ItemPublicFrame, EquipPos.Head);
        SetEquipItem(m_view.m_necklace as UI_ItemPublicFrame, EquipPos.UpJewelry);
        SetEquipItem(m_view.m_belt as UI_ItemPublicFrame, EquipPos.DownJewelry);

        refreshTotalEquipRed();
    }

    /// <summary>
    /// 装备信息
    /// </summary>
    /// <param name="item"></param>
    /// <param name="pos"></param>
    private void SetEquipItem(UI_ItemPublicFrame item, EquipPos pos)
    {
        // A filled slot never shows a red dot. An empty slot shows a placeholder icon for its
        // position and a red dot according to BagModel.CheckPosEquipNum.
        var data = HotSingleton<BagModel>.Ins.GetEquipByPos(pos);
        if (data != null)
        {
            item.m_qualityCon.selectedIndex = data.ItemQuality;
            item.m_bindCtrl.selectedIndex = data.Bind;
            FGUIUtils.ShowItemIcon(item.m_itemIcon, data.Icon, IconType.PropItem);

            FGUIUtils.TryShowEquipMagicIcon(item, data);
            item.m_artifacLevelCon.selectedIndex = data.GetArtifactLevel;
            item.m_redpoint.visible = false;

        }
        else
        {
            item.m_qualityCon.selectedIndex = 7;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_itemIcon.icon = FGUIUtils.setEquipIconShow(pos);
            item.m_redpoint.visible = HotSingleton<BagModel>.Ins.CheckPosEquipNum(pos);
            item.m_magicCtrl.selectedIndex = 0;
            item.m_artifacLevelCon.selectedIndex = 0;
        }
    }

    /// <summary>
    /// 点击物品
    /// </summary>
    /// <param name="context"></param>
    private void onClickItem(EventContext context)
    {
        // Three kinds of cell data arrive here: a BagItem for a filled cell, an int below
        // bagCurCellCount for an empty unlocked cell (ignored), or an int at or above it for a
        // locked cell.
        UI_ItemPublicFrame item = context.data as UI_ItemPublicFrame;
        if (item.data != null)
        {
            if (item.data is BagItem data)
            {
                if (m_curPage == 0)
                {
                    // On page 0 a click only opens the item tip, and the selection is cleared so
                    // the cell doesn't stay selected.
                    HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.Id, TipsType.BagItem, item);
                    item.selected = false;
                    return;
                }
                if (m_curPage == 1)
                {
                    // The list has already toggled item.selected, so its new value decides whether
                    // the index is added or removed.
                    if (data.canCooking)
                    {
                        if (item.selected)
                            m_selectIndexList.Add(data.Index);
                        else
                            m_selectIndexList.Remove(data.Index);
                    }
                    else
                    {
                        item.selected = false;
                    }
                    return;
                }
                if (data.canCompose)
                {
                    if (item.selected)
                        m_selectIndexList.Add(data.Index);
                    else
                        m_selectIndexList.Remove(data.Index);
                }
                else
                {
                    item.selected = false;
                }
            }
            else
            {
                // Clicking a locked cell opens a use-item prompt for the storage item. The amount
                // comes from column 1 of the packageExtendCost row indexed by bagAddNum.
                if ((int)item.data >= HotSingleton<BagModel>.Ins.bagCurCellCount)
                {
                    int curcostLevel = HotSingleton<BagModel>.Ins.bagAddNum;
                    int ItemId = ConfigAllControlVO.packgaeHouseItemId;
                    int costNum = ConfigAllControlVO.packageExtendCost[curcostLevel, 1];

                    HotSingleton<TipsMgr>.Ins.OpenUseItemTips(ItemId, costNum, 1, 1);
                }

                item.selected = false;
            }
        }
    }


    private void onClickWeapon(GComponent item)
    {
        Logger.Zero1("@@@@@@@@@@@@@@@@@点击武器");

        // An empty weapon slot shows no tip; the four handlers below work the same way for their
        // own positions.
        EquipItem data = HotSingleton<BagModel>.Ins.GetEquipByPos(EquipPos.Equip);
        if (data != null)
        {

            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.Id, TipsType.BodyEquipItem, item);
        }
    }
    private void onClickClothes(GComponent item)
    {
        Logger.Zero1("@@@@@@@@@@@@@@@@@点击衣服");

        EquipItem data = HotSingleton<BagModel>.Ins.GetEquipByPos(EquipPos.Clothes);
        if (data != null)
        {

            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.Id, TipsType.BodyEquipItem, item);
        }
    }
    private void onClickHead(GComponent item)
    {
        Logger.Zero1("@@@@@@@@@@@@@@@@@点击头盔");

        EquipItem data = HotSingleton<BagModel>.Ins.GetEquipByPos(EquipPos.Head);
        if (data != null)
        {

            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.Id, TipsType.BodyEquipItem, item);
        }
    }
    private void onClickNecklace(GComponent item)
    {
        Logger.Zero1("@@@@@@@@@@@@@@@@@点击项链");

        EquipItem data = HotSingleton<BagModel>.Ins.GetEquipByPos(EquipPos.UpJewelry);
        if (data != null)
        {

            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.Id, TipsType.BodyEquipItem, item);
        }
    }
    private void onClickBelt(GComponent item)
    {
        Logger.Zero1("@@@@@@@@@@@@@@@@@点击腰带");

        EquipItem data = HotSingleton<BagModel>.Ins.GetEquipByPos(EquipPos.DownJewelry);
        if (data != null)
        {

            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.Id, TipsType.BodyEquipItem, item);
        }
    }

    private void onClickCoin(int id)
    {
        Logger.Zero1("点击货币++++++++++++" + id);
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(id, TipsType.NormalItem);
    }
    /// <summary>
    /// 点击增加
    /// </summary>
    /// <param name="context"></param>
    private void onClickAddCoin(EventContext context)
    {
        // Expects the sender button's data to hold the currency id as an int. Every currency
        // except diamond opens the shop.
        int itemId = (int)(context.sender as GButton).data;

        Logger.Zero1("点击货币++++++++++++" + itemId);

        if (itemId != ConfigDefinitionVO.diamond)
        {
            Singleton<WindowManager>.Instance.Open<ShopWindow>();
        }
    }

    #endregion

    #region 请求数据

    /// <summary>
    /// 排序背包物品
    /// </summary>
    private void onClickSortBagBtn()
    {
        // Only sends the sort request with argument 1; nothing is rearranged locally here.
        HotSingleton<ProxyMgr>.Ins.bagProxy.ReqSortOutItem(1);
    }

    private void onClickItemComposeBtn()
    {
        // Nothing is sent when no cell is selected. Afterwards the list selection and the index
        // list are both cleared, so the next choice starts empty.
        if (m_selectIndexList.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.bagProxy.ReqOperateItem(1, m_selectIndexList);
            m_view.m_bagList.ClearSelection();
            m_selectIndexList.Clear();
        }
    }

    private void onClickItemCookingBtn()
    {
        if (m_selectIndexList.Count > 0)
        {
            // Same flow as compose, but sends operation 2.
            HotSingleton<ProxyMgr>.Ins.bagProxy.ReqOperateItem(2, m_selectIndexList);
            m_view.m_bagList.ClearSelection();
            m_selectIndexList.Clear();
        }
    }

    #endregion

    #region 打开仓库
    private void onClickOpenStoreHouse()
    {
        Singleton<WindowManager>.Instance.Open<StoreHouseWindow>();
    }
    #endregion
    /// <summary>
    /// Releases the player model created in RefreshView; BagWindow.OnDestroy calls this.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        m_model.Dispose();
        m_model = null;

    }
}
