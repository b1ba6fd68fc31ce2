/*
 * Runs a tabbed equipment-cultivation window. Page 0 hands off to an EquipCompoundView. Pages 1 to
 * 5 share one sorted equipment list and one material-slot list, demandMater, which each page's
 * show method rebuilds for the selected equipment. Control flows like this: Show picks the page,
 * pageConChanged calls resetViewData, and that reloads the item groups from BagModel and replays a
 * click on the current equipment-type tab. That click sorts the list and replays a click on the
 * selected equipment, which hands off to the page-specific show method. Material slots open
 * BagComposeSelectWindow, and its reply event lands in UpdateView, which writes into the slot
 * remembered in nowIndex. Action buttons turn the filled slots into [item id, count] pairs in
 * mainMater, may ask for confirmation, then send a request through smithingProxy; equipment and
 * bag update events rerun resetViewData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using BrinoVex;
using ILGame;
using UI_Equip;
using UI_Public;

/// <summary>
/// The base class drives the lifecycle: Init wires controls once, AddListener and RemoveListener
/// pair the global events, Show runs on each open, and Close also closes the compound sub-view.
/// Most handlers read nowSelectBagItem and pageIndex, so they depend on the selection that
/// updateEquipSort sets up.
/// </summary>
public class EquipSmithingWindow : UIBaseViewMode
{
    /// <summary>
    /// Root generated component. Init reads every sub-view and list from it, so it must be assigned
    /// before any handler runs.
    /// </summary>
    UI_EquipSmithingWindow window;

    //传灵
    UI_EquipUpgradeView equipUpgradeView;
    //尘封
    UI_EquipResetView equipResetView;
    //尘封操作
    UI_equipResetOperateView equipResetOperateView;
    //精化
    UI_EquipRefineView equipRefineView;
    //镶嵌
    UI_EquipGemInlayView equipGemInlayView;
    //继承
    UI_EquipInheritEntryView equipInheritEntryView;

    //当前背包方案下的显示物品列表
    List<BagItem> showBagItemList;
    //打造物品组
    Dictionary<EquipPos, List<BagItem>> equipSmithingItemList;
    //打造最终材料列表
    List<BagMaterData> demandMater;
    //当前点击的材料index
    int nowIndex;
    //选中的筛选类型
    ComposeSelectType selectType;
    //所选材料
    List<List<int>> mainMater;
    //当前选中装备
    BagItem nowSelectBagItem;
    //页签索引
    int pageIndex;
    //当前选中的装备类型
    int nowSelecteEquipType;
    //当前选中打造最小类型序号
    int nowSelectEquipMinTypeIndex;
    //传输窗口过来的装备
    Item openViewTransferItem;
    //尘封基础属性
    List<int> equipBasicKyeList;

    /// <summary>
    /// Set by gemViewShow to the number of gems already inlaid, so gemListRenderer highlights the
    /// first empty hole. For example, with 2 gems inlaid, hole index 2 is marked.
    /// </summary>
    int gemViewNowShowIndex;

    /// <summary>
    /// Owns page 0. It is created in Init, and AddListener, RemoveListener and Close are forwarded
    /// to it so its event wiring follows this window's lifecycle.
    /// </summary>
    EquipCompoundView equipCompoundView;

    public override string name => "EquipSmithingWindow";
    public override string Package => "UI_Equip";



    /// <summary>
    /// Builds a new list on every read, holding the single extra package whose generated types
    /// (UI_Public) this window uses beside its own package.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
    /// <summary>
    /// Runs once, before any Show. It caches the sub-views, binds every list renderer and button
    /// handler, and creates demandMater. Later code only clears and refills that list and never
    /// replaces it, so all pages share the same instance.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_EquipSmithingWindow>();
        equipUpgradeView = window.m_EquipUpgradeView;
        equipResetView = window.m_EquipResetView;
        equipResetOperateView = window.m_equipResetOperateView;
        equipRefineView = window.m_EquipRefineView;
        equipGemInlayView = window.m_EquipGemInlayView;
        equipInheritEntryView = window.m_EquipInheritEntryView;

        equipCompoundView = new EquipCompoundView();
        // The compound view gets the root component and this window so it can work inside the same
        // UI tree while page 0 is active.
        equipCompoundView.Init(window as GComponent, this);

        demandMater = new List<BagMaterData>();
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);

        InitResource(window.m_cnt_resource);

        // The equipment list is virtual, so rendered objects are recycled between rows. That is
        // why equipListRenderer rebinds all fields and stores the row index in data instead of
        // keeping per-object state.
        window.m_equipList.itemRenderer = equipListRenderer;
        window.m_equipList.SetVirtual();
        // The five equipment-type tabs store their position 0 to 4 as data. updateEquipSort later
        // maps the selected position to EquipPos by adding one.
        for (int i = 0; i < 5; i++)
        {
            window.m_equipTypeList.GetChildAt(i).data = i;
            window.m_equipTypeList.GetChildAt(i).onClick.Add(equipTypeListClick);
        }
        // Switching pages through the controller re-enters pageConChanged, which either shows the
        // compound view or rebuilds the smithing page from scratch.
        window.m_pageCon.onChanged.Add(pageConChanged);
        window.m_bagFunctionBtn.onClick.Add(bagFunctionBtnClick);

        //传灵
        equipUpgradeView.m_materialsList.itemRenderer = materListRenderer;
        //添加升级点击事件
        equipUpgradeView.m_upgradeButton.onClick.Add(upgradeButtonClick);

        //尘封
        equipResetView.m_materialsList.itemRenderer = materListRenderer;
        //技能列表
        equipResetView.m_skillList.itemRenderer = equipResetSkillList;
        //添加按钮按钮
        equipResetView.m_upgradeButton.onClick.Add(resetUpgradeButtonClick);

        //尘封操作
        equipResetOperateView.m_skill1.itemRenderer = equipResetOperateViewSkillRender1;
        equipResetOperateView.m_skill2.itemRenderer = equipResetOperateViewSkillRender2;

        // Attribute list 1 shows the equipment's current base Attr values. List 2 shows the staged
        // BasicAttrs when there are any, and the current values otherwise.
        equipResetOperateView.m_attriList1.itemRenderer = equipResetOperateViewAttriListRender1;
        equipResetOperateView.m_attriList2.itemRenderer = equipResetOperateViewAttriListRender2;


        //添加尘封操作面板按钮_保留按钮
        equipResetOperateView.m_reserveButton.onClick.Add(equipROperateViewReserveButtonClick);
        //添加尘封操作面板按钮_取消按钮
        equipResetOperateView.m_cancelButton.onClick.Add(equipROperateViewCancelButtonButtonClick);

        //精化
        equipRefineView.m_refineAttriList1.itemRenderer = refineAttriList1Renderer;
        equipRefineView.m_refineAttriList2.itemRenderer = refineAttriList2Renderer;
        equipRefineView.m_materialsList.itemRenderer = materListRenderer;
        equipRefineView.m_luckyList.itemRenderer = luckyListRenderer;
        equipRefineView.m_upgradeButton.onClick.Add(refineUpgradeButtonClick);
        equipRefineView.m_retainButton.onClick.Add(refineRetainButtonClick);
        equipRefineView.m_cancelButton.onClick.Add(refineCancelButtonClick);
        // The lucky-select list always has exactly two buttons. refineLuckySelectButtonClick keeps
        // them mutually exclusive, and refineUpgradeButtonClick maps the selected one to a request
        // code.
        equipRefineView.m_luckySelectList.itemRenderer = refineLuckySelectListRenderer;
        equipRefineView.m_luckySelectList.numItems = 2;
        equipRefineView.m_luckySelectList.opaque = false;
        equipRefineView.m_luckyList.opaque = false;
        //添加成功率点击时间
        equipRefineView.m_refineTips.onClick.Add(refineTipsClick);
        equipRefineView.m_refineTips1.onClick.Add(refineTips1Click);


        //镶嵌
        equipGemInlayView.m_materialsList.itemRenderer = materListRenderer;
        equipGemInlayView.m_gemList.itemRenderer = gemListRenderer;
        equipGemInlayView.m_retainButton.onClick.Add(equipGemViewRetainButtonClick);

        equipGemInlayView.m_cancelButton.onClick.Add(equipGemViewCancelButtonClick);


        //继承词条
        equipInheritEntryView.m_refineAttriList1.itemRenderer = inheritEntryRefineAttriList1Renderer;
        equipInheritEntryView.m_refineAttriList2.itemRenderer = inheritEntryRefineAttriList2Renderer;
        // The donor-equipment frame uses the same slot click handler. refineInheritViewShow sets
        // its data to 0, so the selector it opens targets demandMater slot 0.
        equipInheritEntryView.m_item1.onClick.Add(materListRenderClick);
        equipInheritEntryView.m_upgradeButton.onClick.Add(inheritEntryUpgradeButtonClick);
        // Hides the sixth page button, so the inherit page cannot be picked from the tab bar,
        // although its code paths stay wired.
        window.m_pageBtnList.GetChildAt(5).visible = false;

    }

    /// <summary>
    /// BagComposeSelect_Update brings back the selector's chosen items. Equipment and bag list
    /// updates trigger a full page rebuild, and resource updates only refresh the currency rows.
    /// RemoveListener below removes exactly these four handlers.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);
        EventDispatcher.AddEventListener(EventID.EquipList_Update, AckStrengthenUpdate);
        EventDispatcher.AddEventListener(EventID.BagList_Update, AckStrengthenUpdate);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);
        equipCompoundView.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.EquipList_Update, AckStrengthenUpdate);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, AckStrengthenUpdate);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);
        equipCompoundView.RemoveListener();
    }

    /// <summary>
    /// data[0] may be an Item to preselect. When one is passed, the window opens on page 1 and on
    /// that item's equipment type; otherwise it opens on page 0 and type 0. nowSelectBagItem is
    /// cleared so no earlier selection is carried into this opening.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        nowSelectBagItem = null;
        if (showBagItemList == null)
        {
            showBagItemList = new List<BagItem>();
        }
        openViewTransferItem = null;
        if (data != null && data.Length > 0)
        {
            openViewTransferItem = data[0] as Item;
            window.m_pageCon.selectedIndex = 1;
        }
        else
        {
            window.m_pageCon.selectedIndex = 0;
        }
        if (openViewTransferItem != null)
        {
            // The config tab is one-based and the type tabs are zero-based, so tab 3 selects type
            // index 2. updateEquipSort then adds one back to get the EquipPos.
            nowSelecteEquipType = openViewTransferItem.EquipConfig.tab - 1;
        }
        else
        {
            nowSelecteEquipType = 0;
        }
        // pageConChanged is called directly because the controller raises onChanged only when the
        // index actually changes. Reopening on the same page would otherwise show stale data.
        showBagItemList.Clear();
        pageConChanged();
    }

    void refineTipsClick()
    {
        //2208 提示 : <br> 精炼有一定的的几率被<color=#D34745>摧残</color>
        TipsMgr.Ins.OpenPopup(79, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    void refineTips1Click()
    {
        //精炼有一定的的几率<color=#D34745>大成功</color>
        TipsMgr.Ins.OpenPopup(80, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /// <summary>
    /// On a smithing page, demandMater is emptied first so slots from another page's layout are not
    /// reused. The show methods rely on slot 0 being the equipment or donor.
    /// </summary>
    void pageConChanged()
    {
        if (window.m_pageCon.selectedIndex == 0)
        {
            window.m_isOperateCon.selectedIndex = 0;
            window.m_isHaveEquip.selectedIndex = 0;
            equipCompoundView.Show();
        }
        else
        {
            demandMater.Clear();
            resetViewData();
        }
    }

    void bagFunctionBtnClick()
    {
        //2219 打造说明打造说明：（穿戴装备）/穿戴中的装备才能进行打造。
        Singleton<WindowManager>.Instance.Open<NoviceDictionaryWindow>(4);
    }

    /// <summary>
    /// Caches the page index that all per-page switches read. It then invokes the current type
    /// tab's click handler directly, which reruns the same load, sort and select path as a user
    /// click.
    /// </summary>
    void resetViewData()
    {
        pageIndex = window.m_pageCon.selectedIndex;
        // The page index is cast straight to EquipCultivateBagList, so the tab order and that
        // enum's values must stay aligned.
        equipSmithingItemList = BagModel.Ins.GetEquipSmithingItemList((EquipCultivateBagList)pageIndex);
        window.m_equipTypeList.GetChildAt(nowSelecteEquipType).onClick.Call();
    }

    /// <summary>
    /// Maps the page index to the ComposeSelectType. That value is passed to the selector window
    /// and chooses the branch inside materListRenderer. Page 0 is mapped too, although
    /// pageConChanged does not reach here from that page.
    /// </summary>
    void updateView()
    {
        switch (pageIndex)
        {
            case 0:
                selectType = ComposeSelectType.EquipBuild;
                break;
            case 1:
                selectType = ComposeSelectType.EquipUpgrade;
                break;
            case 2:
                selectType = ComposeSelectType.EquipConciseEntries;
                break;
            case 3:
                selectType = ComposeSelectType.EquipGem;
                break;
            case 4:
                selectType = ComposeSelectType.EquipReset;
                break;
            case 5:
                selectType = ComposeSelectType.EquipInheritEntry;
                break;
        }

        updateEquipSort();
    }

    /// <summary>
    /// Looks up items by the type list's selected position plus one. If that EquipPos has no group,
    /// the list is emptied and both the no-equipment and no-operation states are shown.
    /// </summary>
    void updateEquipSort()
    {
        EquipPos pos = (EquipPos)(window.m_equipTypeList.selectedIndex + 1);
        if (equipSmithingItemList.ContainsKey(pos))
        {
            showBagItemList = equipSmithingItemList[pos];
            nowSelectEquipMinTypeIndex = 0;
            // Sorting happens in place on the list stored in equipSmithingItemList. Worn items
            // (IsEquip 1) come before unworn ones, then higher level, then higher Score, then
            // lower Id. For example, two unworn level-5 items with scores 80 and 90 sort with the
            // 90 first.
            showBagItemList.Sort((BagItem a, BagItem b) =>
            {
                if (b.IsEquip != a.IsEquip)
                {
                    return b.IsEquip - a.IsEquip;
                }
                else if (a.EquipConfig.level != b.EquipConfig.level)
                {
                    return b.EquipConfig.level - a.EquipConfig.level;
                }
                else if (a.Score != b.Score)
                {
                    return b.Score - a.Score;
                }
                else
                {
                    return a.Id - b.Id;
                }
            });

            // SelectNone clears the old highlight before numItems re-renders the rows with the new
            // order.
            window.m_equipList.SelectNone();
            window.m_equipList.numItems = showBagItemList.Count;

            // Finds the row to reselect. The current selection wins, so a refresh after a server
            // reply stays on the same item. Otherwise the item passed into Show is used, and it is
            // cleared once matched so later refreshes do not jump back to it.
            for (var i = 0; i < showBagItemList.Count; i++)
            {
                BagItem bagItem = showBagItemList[i];

                if (nowSelectBagItem != null && nowSelectBagItem.Id == bagItem.Id)
                {
                    nowSelectEquipMinTypeIndex = i;
                    break;
                }
                else if (openViewTransferItem != null && openViewTransferItem.Id == bagItem.Id)
                {
                    nowSelectEquipMinTypeIndex = i;
                    openViewTransferItem = null;
                    break;
                }
            }
            window.m_isHaveEquip.selectedIndex = showBagItemList.Count > 0 ? 0 : 1;
            // The saved index is reset to 0 when it is greater than the new row count.
            nowSelectEquipMinTypeIndex = nowSelectEquipMinTypeIndex > showBagItemList.Count ? 0 : nowSelectEquipMinTypeIndex;
            // Scrolling first makes sure the virtual list has created an object for the row.
            // ItemIndexToChildIndex then converts the row index to that object's child index, and
            // invoking its click runs equipListRendererClick as if the user had tapped it.
            window.m_equipList.ScrollToView(nowSelectEquipMinTypeIndex);
            if (window.m_equipList.numChildren > 0)
            {
                window.m_equipList.GetChildAt(window.m_equipList.ItemIndexToChildIndex(nowSelectEquipMinTypeIndex)).onClick.Call();
            }
        }
        else
        {
            showBagItemList.Clear();
            window.m_isHaveEquip.selectedIndex = 1;
            window.m_isOperateCon.selectedIndex = 1;
        }
    }

    /// <summary>
    /// Rebinds a recycled row. data holds the row index, and equipListRendererClick uses it to find
    /// the BagItem in showBagItemList.
    /// </summary>
    void equipListRenderer(int index, GObject obj)
    {
        if (showBagItemList != null)
        {
            UI_composeItem commonItem = obj as UI_composeItem;
            BagItem bagItem = showBagItemList[index];
            CommonConfigItemData itemData = new CommonConfigItemData().Creation(bagItem.ConfigId, 0, 0, 0, bagItem.Bind);
            setItemData(commonItem.m_item, itemData);
            FGUIUtils.TryShowEquipMagicIcon(commonItem.m_item, bagItem);
            commonItem.m_name.text = bagItem.ItemName;
            commonItem.m_isPullOnCon.selectedIndex = bagItem.IsEquip;
            // The level label's template variables are filled with the equipment level and the
            // position name from its config tab.
            commonItem.m_level.SetVar("level", bagItem.EquipConfig.level.ToString()).SetVar("name", FGUIUtils.getEquipPosName(bagItem.EquipConfig.tab)).FlushVars();
            commonItem.data = index;
            commonItem.onClick.Add(equipListRendererClick);
        }
    }

    /// <summary>
    /// Stores the chosen row and equipment, then sets isOperateCon for the current page. State 0
    /// shows the operation panel through that page's show method; states 1 and 2 are the page's
    /// alternate displays and run no show method.
    /// </summary>
    void equipListRendererClick(EventContext obj)
    {
        nowSelectEquipMinTypeIndex = (int)obj.sender.data;
        nowSelectBagItem = showBagItemList[nowSelectEquipMinTypeIndex];
        switch (pageIndex)
        {
            case 1://传灵
                // If upgrade config exists, the page opens. Otherwise state 2 is used above level
                // 2 and state 1 at level 2 or below; for example, a level-3 item without upgrade
                // data gets state 2.
                if (ConfigEquipUpgradeMgr.Ins.JudgeIsUpgrade(nowSelectBagItem.ConfigId))
                {
                    window.m_isOperateCon.selectedIndex = 0;
                    upgradeViewShow();
                }
                else
                {
                    if (nowSelectBagItem.EquipConfig.level > 2)
                    {
                        window.m_isOperateCon.selectedIndex = 2;
                    }
                    else
                    {
                        window.m_isOperateCon.selectedIndex = 1;
                    }

                }
                break;
            case 2://精炼
                // entry[0] is the number of entry rows to draw and entry[1] the number of usable
                // slots, as the renderers show. At least one usable slot is needed to refine or
                // inherit.
                if (nowSelectBagItem.EquipConfig != null && nowSelectBagItem.EquipConfig.entry.Count > 1 && nowSelectBagItem.EquipConfig.entry[1] > 0)
                {
                    window.m_isOperateCon.selectedIndex = 0;
                    refineViewShow();
                }
                else
                {
                    window.m_isOperateCon.selectedIndex = 1;
                }
                break;
            case 3://镶嵌
                // jewel[0] is the number of holes drawn and jewel[1] the number already open, so
                // both values must exist before the gem page can render.
                if (nowSelectBagItem.EquipConfig != null && nowSelectBagItem.EquipConfig.jewel.Count > 1)
                {
                    window.m_isOperateCon.selectedIndex = 0;
                    gemViewShow();
                }
                else
                {
                    window.m_isOperateCon.selectedIndex = 1;
                }
                break;
            case 4://尘封
                if (nowSelectBagItem.EquipConfig != null && nowSelectBagItem.EquipConfig.getGenieRefinement())
                {
                    window.m_isOperateCon.selectedIndex = 0;
                    resetViewShow();
                }
                else
                {
                    window.m_isOperateCon.selectedIndex = 1;
                }
                break;
            case 5://继承词条
                if (nowSelectBagItem.EquipConfig != null && nowSelectBagItem.EquipConfig.entry.Count > 1 && nowSelectBagItem.EquipConfig.entry[1] > 0)
                {
                    window.m_isOperateCon.selectedIndex = 0;
                    refineInheritViewShow();
                }
                else
                {
                    window.m_isOperateCon.selectedIndex = 1;
                }
                break;
        }
    }


    /// <summary>
    /// Every tab click reloads the item groups for the current page before updating, so the list
    /// reflects the latest bag state. It then forces the no-operation state whenever the type
    /// turned out empty.
    /// </summary>
    void equipTypeListClick(EventContext obj)
    {
        int index = (int)obj.sender.data;
        if (index != nowSelecteEquipType)
        {
            nowSelecteEquipType = index;
        }
        equipSmithingItemList = BagModel.Ins.GetEquipSmithingItemList((EquipCultivateBagList)pageIndex);
        updateView();
        if (window.m_isHaveEquip.selectedIndex == 1)
        {
            window.m_isOperateCon.selectedIndex = 1;
        }
    }

    /// <summary>
    /// 刷新页面
    /// </summary>
    void UpdateView(List<BagItem> bagItem)
    {
        if (bagItem.Count > 0)
        {
            var item = bagItem[0];
            // The guard covers a demandMater that was rebuilt or cleared after the selector
            // opened, for example by a page change or a bag update, so nowIndex may no longer
            // point to a slot.
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = bagItem;
                demandMater[nowIndex].id = item.ConfigId;
            }
        }
        else
        {
            if (nowIndex < demandMater.Count)
                demandMater[nowIndex].itemData = null;
        }
        switch (pageIndex)
        {
            case 1://传灵
                equipUpgradeView.m_materialsList.numItems = demandMater.Count;
                break;
            case 2://精炼
                // The refine page always redraws one main slot and two lucky slots, matching the
                // layout built in updateRefineViewAllMaterShow.
                equipRefineView.m_materialsList.numItems = 1;
                equipRefineView.m_luckyList.numItems = 2;
                break;
            case 3://镶嵌
                equipGemInlayView.m_materialsList.numItems = demandMater.Count;
                break;
            case 4://尘封
                equipResetView.m_materialsList.numItems = demandMater.Count;
                break;
            case 5://继承词条
                // The inherit page is fully rebuilt because slot 0 holds the donor equipment,
                // which drives the second entry list and the cost.
                refineInheritViewShow();
                break;
        }
    }

    //判断所选道具加载进成熟度装备数量需要的道具
    public List<BagItem> setDefaultFillMaterList(int configId)
    {
        var materItem = BagModel.Ins.GetBagItemListByConfigId(configId);
        if (materItem.Count > 0)
        {
            return materItem;
        }

        return null;
    }


    /// <summary>
    /// Draws one material slot from demandMater. The non-gem branch shows the required item and its
    /// count. The gem branch shows the equipment in slot 0 and, in slot 1, the chosen gem with its
    /// attribute summary.
    /// </summary>
    void materListRenderer(int index, GObject obj)
    {
        if (selectType != ComposeSelectType.EquipGem)
        {
            UI_gemMaterItem commonButton = obj as UI_gemMaterItem;
            UI_ItemPublicFrame commonItem = commonButton.m_item;
            if (index < demandMater.Count)
            {
                var materData = demandMater[index];
                // For an empty slot, the frame is grayed and shows the add marker, the config item
                // and the required count, so the user sees what to pick.
                if (materData.itemData == null)
                {
                    commonItem.m_isShowAddCon.selectedIndex = 1;
                    CommonConfigItemData itemData = new CommonConfigItemData().Creation(materData.id, 0, 0, materData.itemNum);
                    setItemData(commonItem, itemData);
                    commonItem.m_isGrayed.selectedIndex = 1;
                    commonButton.title = FGUIUtils.GetItemName(materData.id, false);
                }
                else
                {
                    commonItem.m_isShowAddCon.selectedIndex = 0;
                    // On the upgrade and reset pages, slot 0 always holds the equipment itself. It
                    // is drawn as equipment data and gets no click handler below, so it cannot be
                    // swapped through the selector.
                    if (index == 0 && (selectType == ComposeSelectType.EquipUpgrade || selectType == ComposeSelectType.EquipReset))
                    {
                        CommonConfigEquipData data = new CommonConfigEquipData(nowSelectBagItem, 1, 0, true, false);
                        setItemData(commonItem, data);
                        commonButton.title = FGUIUtils.GetItemName(nowSelectBagItem.ConfigId, false);
                    }
                    else
                    {
                        // A filled slot shows the owned amount against the required one from the
                        // slot's data.
                        CommonConfigItemData itemData = new CommonConfigItemData().Creation(materData.id, 0, materData.OwnItemNum, materData.itemNum);
                        setItemData(commonItem, itemData);
                        commonButton.title = FGUIUtils.GetItemName(materData.id, false);
                    }
                    commonItem.m_isGrayed.selectedIndex = 0;
                }
                if (!(index == 0 && (selectType == ComposeSelectType.EquipUpgrade || selectType == ComposeSelectType.EquipReset)))
                {
                    commonItem.data = index;
                    commonItem.onClick.Add(materListRenderClick);
                }
            }

        }
        else
        {
            UI_gemMaterItem commonButton = obj as UI_gemMaterItem;
            UI_ItemPublicFrame commonItem = commonButton.m_item;

            if (index < demandMater.Count)
            {
                var materData = demandMater[index];
                if (materData.itemData == null)
                {
                    // A non-zero id with no items is a known gem or equipment shown in outline. An
                    // id of 0 is the placeholder slot gemViewShow adds for an open hole, and it is
                    // drawn as a blank frame.
                    if (materData.id != 0)
                    {
                        CommonConfigItemData itemData = new CommonConfigItemData().Creation(materData.id, 0, 0, 0, 0, true);
                        setItemData(commonItem, itemData);
                        commonButton.title = FGUIUtils.GetItemName(materData.id, false);
                    }
                    else
                    {
                        commonItem.m_qualityCon.selectedIndex = 7;
                        if (index != 0)
                        {
                            commonItem.m_isShowAddCon.selectedIndex = 1;
                        }

                        commonButton.title = "";
                        commonItem.m_itemIcon.url = "";
                        commonItem.m_isMaxCount.selectedIndex = 0;
                        commonItem.m_num.SetVar("num", "").FlushVars();
                    }
                }
                else
                {
                    commonItem.m_isShowAddCon.selectedIndex = 0;
                    if (index == 0)
                    {
                        CommonConfigEquipData data = new CommonConfigEquipData(nowSelectBagItem, 1, 0, true, false);
                        setItemData(commonItem, data);
                        commonButton.title = FGUIUtils.GetItemName(nowSelectBagItem.ConfigId, false);
                    }
                    else
                    {
                        CommonConfigItemData itemData = new CommonConfigItemData().Creation(materData.id, 0, materData.OwnItemNum, materData.itemNum);
                        setItemData(commonItem, itemData);
                    }

                    // Builds the title by joining, for each attribute of the first chosen item,
                    // its translated name and the value formatted by BagModel.showAddOrSub.
                    if (materData.itemData.Count > 0 && materData.itemData[0].ItemAttrs.Count > 0)
                    {
                        string str = "";
                        foreach (var kvp in materData.itemData[0].ItemAttrs)
                        {
                            str = str + FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(kvp.Key).chinese) + BagModel.Ins.showAddOrSub(kvp.Value, true, materData.itemData[0]);

                        } commonButton.title = str;

                    }
                    else
                    {
                        if (index != 0)
                        {
                            commonButton.title = "";
                        }

                    }
                }

                // Slot 0 in the gem branch is the equipment, so only the other slots open the
                // selector.
                if (index != 0)
                {
                    commonButton.data = index;
                    commonButton.onClick.Add(materListRenderClick);
                }
            }
        }
    }

    /// <summary>
    /// Remembers the slot in nowIndex before opening the selector, because the reply event carries
    /// only items and UpdateView writes them to this index.
    /// </summary>
    void materListRenderClick(EventContext obj)
    {
        int index = (int)obj.sender.data;
        if (index < demandMater.Count)
        {
            nowIndex = index;
            var materData = demandMater[index];

            // When every drawn hole already holds a gem, slot 1 holds the last inlaid gem. Tapping
            // it then shows that gem's tooltip instead of opening a picker.
            if (selectType == ComposeSelectType.EquipGem && index != 0 && nowSelectBagItem.Jewels.Count == equipGemInlayView.m_gemList.numItems)
            {
                TipsMgr.Ins.OpenPopup(materData.id, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, materData.itemData[0]);
            }
            else
            {
                // The selector gets the page's select type, the slot's param and config id, its
                // index and the items already chosen, so it can preselect them.
                ComposeSelectParam param = ComposeSelectParam.Create(selectType, materData.Param, materData.id, index, materData.itemData);
                Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);
            }
        }
    }

    /// <summary>
    /// Builds the upgrade slots. Slot 0 is the equipment and slots 1 to n follow necesMaterials,
    /// each pair being [config id, count]. For example, [[A,3],[B,1]] yields three slots: the
    /// equipment, A×3 and B×1. Bag items are pre-filled per material id, with the equipment's Bind
    /// == 1 passed as the filter flag.
    /// </summary>
    void upgradeViewShow()
    {
        if (nowSelectBagItem != null)
        {
            // The existing slots are kept only while slot 0 still holds this same equipment with a
            // positive count. Otherwise the list is cleared so a new selection starts from a fresh
            // layout.
            if (demandMater.Count > 0 && demandMater[0].itemData != null && demandMater[0].itemData.Count > 0)
            {
                if (demandMater[0].itemData[0].Id != nowSelectBagItem.Id || demandMater[0].itemData[0].Count <= 0)
                {
                    demandMater.Clear();
                }
            }

            ConfigEquipUpgradeVO equipUpData = ConfigEquipUpgradeMgr.Ins.getVO(nowSelectBagItem.EquipConfig.id);

            Dictionary<int, List<BagItem>> fillMater;
            CommonConfigItemData commonItemData;
            if (demandMater.Count <= 0)
            {
                BagMaterData materData = new BagMaterData(nowSelectBagItem.EquipConfig.id, 1, equipUpData.id, 0, new List<BagItem>() { nowSelectBagItem }, equipUpData, true);
                demandMater.Add(materData);
            }
            else
            {
                BagMaterData materData = demandMater[0];
                materData.setBagMaterData(nowSelectBagItem.EquipConfig.id, 1, equipUpData.id, 0, new List<BagItem>() { nowSelectBagItem }, equipUpData);
            }
            fillMater = BagModel.Ins.GetFillReheatItem(getCostIds(equipUpData.necesMaterials), nowSelectBagItem.Bind == 1);

            // The loop starts at 1 because slot 0 is the equipment. fillIndex moves back one into
            // the config list, and each slot's pre-filled items are looked up by that material's
            // config id.
            for (int i = 1; i <= equipUpData.necesMaterials.Count; i++)
            {
                int fillIndex = i - 1;
                List<int> vInt = equipUpData.necesMaterials[fillIndex];
                if (i < demandMater.Count)
                {
                    demandMater[i].setBagMaterData(vInt[0], vInt[1], equipUpData.id, i, fillMater[vInt[0]], equipUpData);
                }
                else
                {
                    BagMaterData materData = new BagMaterData(vInt[0], vInt[1], equipUpData.id, i, fillMater[vInt[0]], equipUpData, true);
                    demandMater.Add(materData);
                }
            }
            equipUpgradeView.m_materialsList.numItems = demandMater.Count;
            // The result frame previews the config's fetch item with the source equipment's bind
            // value.
            commonItemData = new CommonConfigItemData().Creation(equipUpData.fetch, 0, 0, 0, nowSelectBagItem.Bind, true);
            setItemData(equipUpgradeView.m_equipResultItem.GetChild("item"), commonItemData);
            equipUpgradeView.m_equipResultItem.title = FGUIUtils.GetItemName(equipUpData.fetch, false);
            updateMaterialsShow(equipUpgradeView.m_consumeList, equipUpData.currency);
            // The success-rate label shows the config's success value as-is.
            equipUpgradeView.m_successRateText.SetVar("num", equipUpData.success.ToString())
                        .FlushVars();
        }
    }

    /// <summary>
    /// Every slot must be filled, or a tip is shown and nothing is sent. Slots whose index field is
    /// 0, meaning the equipment itself, are skipped. Each other chosen item adds an [Id, Count]
    /// pair to mainMater.
    /// </summary>
    void upgradeButtonClick()
    {
        if (demandMater.Count > 0)
        {
            if (mainMater == null)
            {
                mainMater = new List<List<int>>();
            }
            mainMater.Clear();
            bool isShowTips = false;
            for (int i = 0; i < demandMater.Count; i++)
            {
                if (demandMater[i].itemData == null)
                {
                    //请放入所需的道具或者装备
                    TipsMgr.Ins.ShowLanguageTips(70499);
                    return;
                }
                else
                {
                    if (demandMater[i].index != 0)
                    {
                        for (int j = 0; j < demandMater[i].itemData.Count; j++)
                        {
                            List<int> mainItem = new List<int>() { demandMater[i].itemData[j].Id, demandMater[i].itemData[j].Count };
                            mainMater.Add(mainItem);
                            // Raises the extra warning when the equipment's Bind is 0 or 4 while a
                            // slot's first chosen item has any other bind value. For example, an
                            // equipment with bind 0 and a material with bind 1 sets the flag.
                            if (nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4)
                            {
                                if (demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
                                {
                                    isShowTips = true;
                                }
                            }
                        }
                    }
                }
            }

            // This path can chain two confirmations, 180009 and then 127000 if flagged. It returns
            // so the plain request below is not sent as well.
            if (nowSelectBagItem.Bind == 3)//无记录物品的绑定状态多数情况下均为0（未绑定）
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180009, () =>
                {
                    if (isShowTips)
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(127000, () =>
                        {
                            // The lambda reads demandMater, mainMater and nowSelectBagItem when
                            // confirmed, not when the dialog opened, so later changes before
                            // confirming reach the request.
                            ProxyMgr.Ins.smithingProxy.ReqStrengthen(demandMater[0].equipConfigId, mainMater, nowSelectBagItem.Id, 1, nowSelectBagItem.IsEquip);
                        });
                    }
                    else
                    {
                        ProxyMgr.Ins.smithingProxy.ReqStrengthen(demandMater[0].equipConfigId, mainMater, nowSelectBagItem.Id, 1, nowSelectBagItem.IsEquip);
                    }
                });
                return;
            }
            if (isShowTips)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(127000, () =>
                {
                    ProxyMgr.Ins.smithingProxy.ReqStrengthen(demandMater[0].equipConfigId, mainMater, nowSelectBagItem.Id, 1, nowSelectBagItem.IsEquip);
                });
            }
            else
            {
                ProxyMgr.Ins.smithingProxy.ReqStrengthen(demandMater[0].equipConfigId, mainMater, nowSelectBagItem.Id, 1, nowSelectBagItem.IsEquip);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70499);
        }
    }

    /// <summary>
    /// Reruns the full load, sort and select path after equipment or bag data changes.
    /// updateEquipSort matches nowSelectBagItem by Id, so the same equipment stays selected after a
    /// server reply.
    /// </summary>
    void AckStrengthenUpdate()
    {
        resetViewData();
    }

    /// <summary>
    /// Builds the reset slots the same way as the upgrade page, using the refinement consumption
    /// config's weight pairs. It always draws three property rows, and if the equipment already has
    /// staged reset results it opens the operate overlay showing current and staged values.
    /// </summary>
    void resetViewShow()
    {
        if (nowSelectBagItem != null)
        {
            equipResetView.m_skillList.numItems = 3;
            ConfigEquipRefiningConsumptionVO consumptionData = ConfigEquipRefiningConsumptionMgr.Ins.getVO(nowSelectBagItem.EquipConfig.refinement);

            Dictionary<int, List<BagItem>> fillMater;

            if (demandMater.Count <= 0)
            {
                BagMaterData materData = new BagMaterData(nowSelectBagItem.EquipConfig.id, 1, consumptionData.id, 0, new List<BagItem>() { nowSelectBagItem }, consumptionData, true);
                demandMater.Add(materData);
            }
            else
            {
                BagMaterData materData = demandMater[0];
                materData.setBagMaterData(nowSelectBagItem.EquipConfig.id, 1, consumptionData.id, 0, new List<BagItem>() { nowSelectBagItem }, consumptionData);
            }
            fillMater = BagModel.Ins.GetFillReheatItem(getCostIds(consumptionData.weight), nowSelectBagItem.Bind == 1);

            for (int i = 1; i <= consumptionData.weight.Count; i++)
            {
                int fillIndex = i - 1;
                List<int> materInt = consumptionData.weight[fillIndex];
                if (i < demandMater.Count)
                {
                    demandMater[i].setBagMaterData(materInt[0], materInt[1], consumptionData.id, i, fillMater[materInt[0]], consumptionData);
                }
                else
                {
                    BagMaterData materData = new BagMaterData(materInt[0], materInt[1], consumptionData.id, i, fillMater[materInt[0]], consumptionData, true);
                    demandMater.Add(materData);
                }
            }
            equipResetView.m_materialsList.numItems = demandMater.Count;
            updateMaterialsShow(equipResetView.m_consumeList, consumptionData.currency);
            if (nowSelectBagItem.EquipResetInfo != null)
            {
                openResetOperateView();
            }
            else
            {
                window.m_isShowResetOpView.selectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// Each row is shown only when the matching genieRefinement flag is 1. Hidden rows are also
    /// deselected so GetSelection never reports a row the equipment cannot reset. Row 0 is magic,
    /// row 1 element, row 2 the renew count.
    /// </summary>
    void equipResetSkillList(int index, GObject obj)
    {
        UI_materItem commonItem = obj as UI_materItem;
        ConfigEquipRefiningConsumptionVO consumptionData = ConfigEquipRefiningConsumptionMgr.Ins.getVO(nowSelectBagItem.EquipConfig.refinement);


        if (index < nowSelectBagItem.EquipConfig.genieRefinement.Count)
        {
            if (nowSelectBagItem.EquipConfig.genieRefinement[index] != 1)
            {
                commonItem.visible = false;
                commonItem.selected = false;
            }
            else
            {
                commonItem.visible = true;
            }

            if (commonItem.visible)
            {
                commonItem.m_selectFrame.visible = true;
                commonItem.m_isMagic.selectedIndex = 0;

                switch (index)
                {
                    case 0://魔法技能

                        if (nowSelectBagItem.Magic.Count > 0)
                        {
                            // The first magic entry supplies both icon and name, and the isMagic
                            // controller switches the row to its magic look.
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, ConfigMagicMgr.Ins.getMagicIcon(nowSelectBagItem.Magic[0].Magic), IconType.MagicSkill);
                            commonItem.m_materName.text = ConfigMagicMgr.Ins.getMagicName(nowSelectBagItem.Magic[0].Magic);
                            commonItem.m_isMagic.selectedIndex = 1;
                        }
                        else
                        {
                            //无魔法技能
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, "wenhao1", IconType.MagicSkill);
                            commonItem.m_materName.text = FGUIUtils.FormatStringByLangID(30131);
                        }
                        break;
                    case 1://元素属性
                        commonItem.m_materName.text = FGUIUtils.FormatStringByLangID(20142);
                        if (nowSelectBagItem.CampAttr != null && nowSelectBagItem.CampAttr.Count > 0)
                        {
                            commonItem.m_itemIcon.url = FGUIUtils.GetNaturalAttrIconLanguage(nowSelectBagItem.CampAttr[0]);
                        }
                        else
                        {
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, "wenhao1", IconType.MagicSkill);
                        }

                        break;
                    case 2://翻新个数
                        FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, "equipment_tb_001", IconType.MagicSkill);
                        commonItem.m_materName.text = FGUIUtils.FormatStringByLangID(930042);
                        break;
                }
            }
        }

    }

    /// <summary>
    /// Gathers materials exactly as upgradeButtonClick does and also needs at least one row
    /// selected in the skill list. The request sends the selected row indices with operation 0,
    /// next to the 1 and 2 codes used by the overlay buttons.
    /// </summary>
    void resetUpgradeButtonClick()
    {
        if (demandMater.Count > 0)
        {
            if (mainMater == null)
            {
                mainMater = new List<List<int>>();
            }
            mainMater.Clear();
            bool isShowTips = false;
            for (int i = 0; i < demandMater.Count; i++)
            {
                if (demandMater[i].itemData == null)
                {
                    //请放入所需的道具或者装备
                    TipsMgr.Ins.ShowLanguageTips(70499);
                    return;
                }
                else
                {
                    if (demandMater[i].index != 0)
                    {
                        for (int j = 0; j < demandMater[i].itemData.Count; j++)
                        {
                            List<int> mainItem = new List<int>() { demandMater[i].itemData[j].Id, demandMater[i].itemData[j].Count };
                            mainMater.Add(mainItem);
                            if (nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4)
                            {
                                if (demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
                                {
                                    isShowTips = true;
                                }
                            }
                        }
                    }
                }
            }
            // GetSelection returns the selected row indices, taken once here and captured by the
            // confirmation lambdas.
            var typeSelectList = equipResetView.m_skillList.GetSelection();

            if (typeSelectList.Count <= 0)
            {
                //20143 请选择需要翻新的属性
                TipsMgr.Ins.ShowLanguageTips(20143);
                return;
            }
            if (nowSelectBagItem.Bind == 3)//无记录物品的绑定状态多数情况下均为0（未绑定）
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180009, () =>
                {
                    if (isShowTips)
                    {
                        //煌金以下材料存在未绑定道具，是否继续使用？
                        TipsMgr.Ins.OpenNoticeConfirmWindow(127000, () =>
                        {
                            ProxyMgr.Ins.smithingProxy.ReqEquipReset(typeSelectList, nowSelectBagItem.Id, 0, mainMater, nowSelectBagItem.IsEquip);
                        });
                    }
                    else
                    {
                        ProxyMgr.Ins.smithingProxy.ReqEquipReset(typeSelectList, nowSelectBagItem.Id, 0, mainMater, nowSelectBagItem.IsEquip);
                    }
                });
                return;
            }
            if (isShowTips)
            {
                //煌金以下材料存在未绑定道具，是否继续使用？
                TipsMgr.Ins.OpenNoticeConfirmWindow(127000, () =>
                {
                    ProxyMgr.Ins.smithingProxy.ReqEquipReset(typeSelectList, nowSelectBagItem.Id, 0, mainMater, nowSelectBagItem.IsEquip);
                });
            }
            else
            {
                ProxyMgr.Ins.smithingProxy.ReqEquipReset(typeSelectList, nowSelectBagItem.Id, 0, mainMater, nowSelectBagItem.IsEquip);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70499);
        }
    }

    /// <summary>
    /// Shows the overlay and snapshots the current base attribute keys into equipBasicKyeList. Both
    /// attribute renderers index by that snapshot, so it must be set before numItems is assigned.
    /// </summary>
    void openResetOperateView()
    {
        window.m_isShowResetOpView.selectedIndex = 1;

        equipBasicKyeList = nowSelectBagItem.Attr.Keys.ToList<int>();
        equipResetOperateView.m_attriList1.numItems = equipBasicKyeList.Count;
        // The staged list falls back to the current attribute count when there are no staged
        // values, so both columns have the same number of rows.
        if (nowSelectBagItem.EquipResetInfo.BasicAttrs.Count > 0)//判断是否有临时数据
        {
            equipResetOperateView.m_attriList2.numItems = nowSelectBagItem.EquipResetInfo.BasicAttrs.Count;
        }
        else
        {
            equipResetOperateView.m_attriList2.numItems = equipBasicKyeList.Count;
        }
        // Only the magic and element rows are drawn in the overlay. The renew-count row from the
        // main skill list has no counterpart here.
        equipResetOperateView.m_skill1.numItems = 2;
        equipResetOperateView.m_skill2.numItems = 2;
        CommonConfigEquipData itemData = new CommonConfigEquipData(nowSelectBagItem, 1, 0, true, false);
        setItemData(equipResetOperateView.m_item, itemData);
    }

    /// <summary>
    /// Shows the equipment's current magic and element values for each row allowed by
    /// genieRefinement. The selection frame stays hidden because these rows are display-only.
    /// </summary>
    void equipResetOperateViewSkillRender1(int index, GObject obj)
    {
        UI_materItem commonItem = obj as UI_materItem;

        if (index < nowSelectBagItem.EquipConfig.genieRefinement.Count)
        {
            if (nowSelectBagItem.EquipConfig.genieRefinement[index] != 1)
            {
                commonItem.visible = false;
            }
            else
            {
                commonItem.visible = true;
            }

            if (commonItem.visible)
            {
                commonItem.m_selectFrame.visible = false;
                commonItem.m_isMagic.selectedIndex = 0;
                switch (index)
                {
                    case 0://魔法技能

                        if (nowSelectBagItem.Magic.Count > 0)
                        {
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, ConfigMagicMgr.Ins.getMagicIcon(nowSelectBagItem.Magic[0].Magic), IconType.MagicSkill);
                            commonItem.m_materName.text = ConfigMagicMgr.Ins.getMagicName(nowSelectBagItem.Magic[0].Magic);
                            commonItem.m_isMagic.selectedIndex = 1;
                        }
                        else
                        {
                            //无魔法技能
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, "wenhao1", IconType.MagicSkill);
                            commonItem.m_materName.text = FGUIUtils.FormatStringByLangID(30131);
                        }
                        break;
                    case 1://元素属性
                        commonItem.m_materName.text = FGUIUtils.FormatStringByLangID(20142);
                        if (nowSelectBagItem.CampAttr != null && nowSelectBagItem.CampAttr.Count > 0)
                        {
                            commonItem.m_itemIcon.url = FGUIUtils.GetNaturalAttrIconLanguage(nowSelectBagItem.CampAttr[0]);
                        }
                        else
                        {
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, "wenhao1", IconType.MagicSkill);
                        }

                        break;
                }
            }
        }
    }
    /// <summary>
    /// Shows the staged reset results. A staged Magic of 0, or an element whose AttrKey is 0, is
    /// treated as none and drawn with the placeholder icon.
    /// </summary>
    void equipResetOperateViewSkillRender2(int index, GObject obj)
    {
        UI_materItem commonItem = obj as UI_materItem;

        if (index < nowSelectBagItem.EquipConfig.genieRefinement.Count)
        {
            if (nowSelectBagItem.EquipConfig.genieRefinement[index] != 1)
            {
                commonItem.visible = false;
            }
            else
            {
                commonItem.visible = true;
            }

            if (commonItem.visible)
            {
                commonItem.m_selectFrame.visible = false;
                commonItem.m_isMagic.selectedIndex = 0;
                switch (index)
                {
                    case 0://魔法技能
                        if (nowSelectBagItem.EquipResetInfo.Magic != 0)
                        {
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, ConfigMagicMgr.Ins.getMagicIcon(nowSelectBagItem.EquipResetInfo.Magic), IconType.MagicSkill);
                            commonItem.m_materName.text = ConfigMagicMgr.Ins.getMagicName(nowSelectBagItem.EquipResetInfo.Magic);
                            commonItem.m_isMagic.selectedIndex = 1;
                        }
                        else
                        {
                            //无魔法技能
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, "wenhao1", IconType.MagicSkill);
                            commonItem.m_materName.text = FGUIUtils.FormatStringByLangID(30131);
                        }
                        break;
                    case 1://元素属性
                        commonItem.m_materName.text = FGUIUtils.FormatStringByLangID(20142);
                        if (nowSelectBagItem.EquipResetInfo.CampAttr != null && nowSelectBagItem.EquipResetInfo.CampAttr.AttrKey != 0)
                        {

                            commonItem.m_itemIcon.url = FGUIUtils.GetNaturalAttrIconLanguage(nowSelectBagItem.EquipResetInfo.CampAttr.AttrKey);
                        }
                        else
                        {
                            FGUIUtils.ShowItemIcon(commonItem.m_itemIcon, "wenhao1", IconType.MagicSkill);
                        }

                        break;
                }
            }
        }
    }

    /// <summary>
    /// Each bar runs from the current attribute value up to the config's foundationMax for that
    /// key.
    /// </summary>
    void equipResetOperateViewAttriListRender1(int index, GObject obj)
    {
        UI_equipAttriItem commonItem = obj as UI_equipAttriItem;
        if (index < equipBasicKyeList.Count)
        {
            int attrKey = equipBasicKyeList[index];
            int attrValue = nowSelectBagItem.Attr[attrKey];

            commonItem.title = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(attrKey).chinese);
            commonItem.m_attriBar.value = attrValue;
            commonItem.m_attriBar.max = nowSelectBagItem.EquipConfig.foundationMax(attrKey);
        }
    }

    /// <summary>
    /// Uses the staged BasicAttrs when there are any, otherwise mirrors the current attributes so
    /// the two columns match.
    /// </summary>
    void equipResetOperateViewAttriListRender2(int index, GObject obj)
    {
        UI_equipAttriItem commonItem = obj as UI_equipAttriItem;

        if (nowSelectBagItem.EquipResetInfo.BasicAttrs.Count > 0)
        {
            if (index < nowSelectBagItem.EquipResetInfo.BasicAttrs.Count)
            {
                int attrKey = nowSelectBagItem.EquipResetInfo.BasicAttrs[index].AttrKey;
                int attrValue = nowSelectBagItem.EquipResetInfo.BasicAttrs[index].AttrValue;

                commonItem.title = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(attrKey).chinese);
                commonItem.m_attriBar.value = attrValue;
                commonItem.m_attriBar.max = nowSelectBagItem.EquipConfig.foundationMax(attrKey);
            }
        }
        else
        {
            if (index < equipBasicKyeList.Count)
            {
                int attrKey = equipBasicKyeList[index];
                int attrValue = nowSelectBagItem.Attr[attrKey];

                commonItem.title = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(attrKey).chinese);
                commonItem.m_attriBar.value = attrValue;
                commonItem.m_attriBar.max = nowSelectBagItem.EquipConfig.foundationMax(attrKey);
            }
        }

    }

    /// <summary>
    /// Keep and cancel send no selection and no materials, only the decision code, because they act
    /// on results the server already holds.
    /// </summary>
    void equipROperateViewReserveButtonClick()
    {
        ProxyMgr.Ins.smithingProxy.ReqEquipReset(null, nowSelectBagItem.Id, 1, null, nowSelectBagItem.IsEquip); //1 保留
    }

    void equipROperateViewCancelButtonButtonClick()
    {
        ProxyMgr.Ins.smithingProxy.ReqEquipReset(null, nowSelectBagItem.Id, 2, null, nowSelectBagItem.IsEquip); //2 取消
    }


    /// <summary>
    /// Refreshes the refine page for the selected equipment. With no entries, the lucky choice is
    /// cleared because it cannot apply. isUpgradeCon 1 means staged results are waiting for keep or
    /// cancel. Both entry lists draw entry[0] rows before the material slots are rebuilt.
    /// </summary>
    void refineViewShow()
    {
        if (nowSelectBagItem != null)
        {
            CommonConfigEquipData equipData = new CommonConfigEquipData(nowSelectBagItem, 1, 0, true, false);
            setItemData(equipRefineView.m_item, equipData);
            if (nowSelectBagItem.EquipEntry.Count <= 0)
            {
                equipRefineView.m_luckySelectList.SelectNone();
            }
            if (nowSelectBagItem.EquipEntryRefineStaging != null && nowSelectBagItem.EquipEntryRefineStaging.Count > 0)
            {
                equipRefineView.m_isUpgradeCon.selectedIndex = 1;
            }
            else
            {
                equipRefineView.m_isUpgradeCon.selectedIndex = 0;
            }
            equipRefineView.m_refineAttriList1.numItems = nowSelectBagItem.EquipConfig.entry[0];
            equipRefineView.m_refineAttriList2.numItems = nowSelectBagItem.EquipConfig.entry[0];
            updateRefineViewAllMaterShow();
        }
    }

    /// <summary>
    /// Fills demandMater with three cost tiers in a row, looked up by how many entries are locked.
    /// Tier 1 slots come first and feed the main material list and currency row; the tier 2 and 3
    /// counts are summed for the lucky list. With one material per tier the slots are [tier1,
    /// tier2, tier3], giving one main slot and two lucky slots.
    /// </summary>
    void updateRefineViewAllMaterShow()
    {
        var selectList = equipRefineView.m_refineAttriList1.GetSelection();
        int lockAttriConsumption = 0;
        int consumptionIndex = 0;
        for (int i = 1; i <= 3; i++)
        {
            // The lock count is the third lookup key, so locking more entries can select a
            // different cost row for every tier.
            ConfigConciseEntriesVO conciseEntriesData = ConfigConciseEntriesMgr.Ins.getConfigConciseEntriesVO(0, i, selectList.Count);
            if (conciseEntriesData != null)
            {
                Dictionary<int, List<BagItem>> fillMater;
                fillMater = BagModel.Ins.GetFillReheatItem(getCostIds(conciseEntriesData.weight), nowSelectBagItem.Bind == 1);
                for (int j = 0; j < conciseEntriesData.weight.Count; j++)
                {
                    int fillIndex = j + lockAttriConsumption;
                    List<int> materInt = conciseEntriesData.weight[j];
                    if (fillIndex < demandMater.Count)
                    {
                        // The slot's index field holds the tier number 1 to 3, never 0, so
                        // refineUpgradeButtonClick's index != 0 check keeps all refine slots.
                        demandMater[fillIndex].setBagMaterData(materInt[0], materInt[1], conciseEntriesData.id, i, fillMater[materInt[0]], conciseEntriesData);
                    }
                    else
                    {
                        BagMaterData materData = new BagMaterData(materInt[0], materInt[1], conciseEntriesData.id, i, fillMater[materInt[0]], conciseEntriesData, true);
                        demandMater.Add(materData);
                    }
                }
                lockAttriConsumption += conciseEntriesData.weight.Count;
                if (i == 1)
                {
                    updateMaterialsShow(equipRefineView.m_consumeList, conciseEntriesData.weight1);
                    equipRefineView.m_materialsList.numItems = conciseEntriesData.weight.Count;
                }
                else
                {
                    consumptionIndex +=  conciseEntriesData.weight.Count;
                }
            }

        }

        equipRefineView.m_luckyList.numItems = consumptionIndex;
    }

    /// <summary>
    /// Lucky row n draws demandMater slot n+1 because slot 0 is the tier-1 material. Its data holds
    /// that slot index, so the selector fills the right slot.
    /// </summary>
    void luckyListRenderer(int index, GObject obj)
    {
        UI_gemMaterItem commonButton = obj as UI_gemMaterItem;
        int tt = index + 1;
        UI_ItemPublicFrame commonItem = commonButton.m_item;
        if (tt < demandMater.Count)
        {
            var materData = demandMater[tt];
            if (materData.itemData == null)
            {
                commonItem.m_isShowAddCon.selectedIndex = 1;
                CommonConfigItemData itemData = new CommonConfigItemData().Creation(materData.id, 0, 0, materData.itemNum);
                setItemData(commonItem, itemData);
                commonButton.title = FGUIUtils.GetItemName(materData.id, false);
                commonItem.m_isGrayed.selectedIndex = 1;
            }
            else
            {

                commonItem.m_isShowAddCon.selectedIndex = 0;
                CommonConfigItemData itemData = new CommonConfigItemData().Creation(materData.id, 0, materData.OwnItemNum, materData.itemNum);
                setItemData(commonItem, itemData);
                commonItem.m_isGrayed.selectedIndex = 0;
                commonButton.title = FGUIUtils.GetItemName(materData.id, false);
            }
            commonButton.data = tt;
            commonButton.onClick.Add(materListRenderClick);
        }
    }

    /// <summary>
    /// Draws the current entries. Rows are lockable only when no staged result is pending, and a
    /// row's selected state mirrors the entry's IsLocked flag. Rows past the existing entries show
    /// an empty-slot state up to entry[1], then a locked state naming the unlock level for row
    /// index+1.
    /// </summary>
    void refineAttriList1Renderer(int index, GObject obj)
    {
        UI_refineAttriItem commonButton = obj as UI_refineAttriItem;
        commonButton.selected = false;
        commonButton.m_lockIcon.visible = false;
        commonButton.touchable = false;
        commonButton.m_typeCon.selectedIndex = 0;



        if (index < nowSelectBagItem.EquipEntry.Count)
        {
            if (equipRefineView.m_isUpgradeCon.selectedIndex == 0)
            {
                commonButton.touchable = true;
                commonButton.m_lockIcon.visible = true;
            }
            var equipEntryData = nowSelectBagItem.EquipEntry[index];
            commonButton.m_attriStateCon.selectedIndex = 0;
            commonButton.selected = equipEntryData.IsLocked;

            ConfigThesaurusVO thesaurusData = ConfigThesaurusMgr.Ins.getVO(equipEntryData.ConfigId);

            if (thesaurusData != null)
            {
                if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
                {
                    int attriKey = equipEntryData.Attr[0];
                    int attriValue = equipEntryData.Attr[1];
                    commonButton.m_attriBar.value = attriValue;
                    commonButton.m_attriBar.max = ConfigThesaurusMgr.Ins.getAttriMax(equipEntryData.ConfigId);
                    // The bar title shows the value and maximum after Utils conversion and
                    // formatting.
                    commonButton.m_attriBar.titleText = string.Format("{0}/{1}", Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue)), Utils.FloatFormat(Utils.ConvertDoubleToFloat(commonButton.m_attriBar.max)));
                }

                // Thesaurus type 1 entries are plain attributes and show the translated name.
                // Other types show a skill description built from the entry's key and value pair.
                if (thesaurusData.type == 1)
                {
                    commonButton.m_attriName.text = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(equipEntryData.Attr[0]).chinese);
                }
                else
                {
                    commonButton.m_attriName.text = ConfigEntrySkillsMgr.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
                }
            }
        }
        else
        {
            if (index < nowSelectBagItem.EquipConfig.entry[1])
            {
                commonButton.m_attriStateCon.selectedIndex = 1;
                commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20144);
            }
            else
            {
                commonButton.m_attriStateCon.selectedIndex = 2;
                //870兑换浮动词条+{0}级解锁
                commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, ConfigEquipMgr.Ins.getRefineUnLockLevel(nowSelectBagItem.ConfigId, index + 1));
            }

        }
        commonButton.onClick.Add(refineAttriList1RendererClick);
    }

    /// <summary>
    /// Limits locks. If the count still free, entry[1] minus selected, drops to 0 or below after
    /// this click, the new lock is undone with a tip. With entry[1] = 3, a third lock is refused,
    /// so at most two stay locked. Accepted changes recompute tier costs and redraw the preview
    /// list.
    /// </summary>
    void refineAttriList1RendererClick(EventContext obj)
    {
        GButton commonButton = obj.sender as GButton;
        var commonButtonList = equipRefineView.m_refineAttriList1.GetSelection();
        if ((nowSelectBagItem.EquipConfig.entry[1] - commonButtonList.Count) <= 0)
        {
            if (commonButton.selected)
            {
                commonButton.selected = false;
                TipsMgr.Ins.ShowLanguageTips(20200);
                return;
            }
        }
        updateRefineViewAllMaterShow();

        equipRefineView.m_refineAttriList2.numItems = nowSelectBagItem.EquipConfig.entry[0];
    }

    /// <summary>
    /// Draws the preview column. Staged results are shown as-is. Otherwise, a locked row repeats
    /// the current entry, and an unlocked row hides details based on the lucky choice: none hides
    /// all, button 0 shows the value bar without the name, and button 1 shows the name without the
    /// value.
    /// </summary>
    void refineAttriList2Renderer(int index, GObject obj)
    {
        UI_refineAttriItem commonButton = obj as UI_refineAttriItem;
        commonButton.m_typeCon.selectedIndex = 1;

        //洗练后
        if (equipRefineView.m_isUpgradeCon.selectedIndex == 1)
        {

            if (index < nowSelectBagItem.EquipEntryRefineStaging.Count)
            {
                var equipEntryData = nowSelectBagItem.EquipEntryRefineStaging[index];
                commonButton.m_attriStateCon.selectedIndex = 0;

                ConfigThesaurusVO thesaurusData = ConfigThesaurusMgr.Ins.getVO(equipEntryData.ConfigId);

                if (thesaurusData != null)
                {
                    if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
                    {
                        int attriKey = equipEntryData.Attr[0];
                        int attriValue = equipEntryData.Attr[1];
                        commonButton.m_attriBar.value = attriValue;
                        commonButton.m_attriBar.max = ConfigThesaurusMgr.Ins.getAttriMax(equipEntryData.ConfigId);
                        commonButton.m_attriBar.titleText = string.Format("{0}/{1}", Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue)), Utils.FloatFormat(Utils.ConvertDoubleToFloat(commonButton.m_attriBar.max)));
                    }

                    if (thesaurusData.type == 1)
                    {
                        commonButton.m_attriName.text = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(equipEntryData.Attr[0]).chinese);
                    }
                    else
                    {
                        commonButton.m_attriName.text = ConfigEntrySkillsMgr.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
                    }
                }
            }
            else
            {
                if (index < nowSelectBagItem.EquipConfig.entry[1])
                {
                    commonButton.m_attriStateCon.selectedIndex = 1;
                    commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20144);
                }
                else
                {
                    commonButton.m_attriStateCon.selectedIndex = 2;
                    //870兑换浮动词条+{0}级解锁
                    commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, ConfigEquipMgr.Ins.getRefineUnLockLevel(nowSelectBagItem.ConfigId, index + 1));
                }

            }
        }
        else
        {

            // List 1 is not set virtual in Init, so child index and row index match and the lock
            // state can be read straight from its buttons.
            GButton preCommonButton = equipRefineView.m_refineAttriList1.GetChildAt(index) as GButton;
            if (index < nowSelectBagItem.EquipEntry.Count)
            {
                var equipEntryData = nowSelectBagItem.EquipEntry[index];
                commonButton.m_attriStateCon.selectedIndex = 0;
                ConfigThesaurusVO thesaurusData = ConfigThesaurusMgr.Ins.getVO(equipEntryData.ConfigId);
                if (preCommonButton.selected)
                {
                    if (thesaurusData != null)
                    {
                        if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
                        {
                            int attriKey = equipEntryData.Attr[0];
                            int attriValue = equipEntryData.Attr[1];
                            commonButton.m_attriBar.value = attriValue;
                            commonButton.m_attriBar.max = ConfigThesaurusMgr.Ins.getAttriMax(equipEntryData.ConfigId);
                            commonButton.m_attriBar.titleText = string.Format("{0}/{1}", Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue)), Utils.FloatFormat(Utils.ConvertDoubleToFloat(commonButton.m_attriBar.max)));
                        }

                        if (thesaurusData.type == 1)
                        {
                            commonButton.m_attriName.text = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(equipEntryData.Attr[0]).chinese);
                        }
                        else
                        {
                            commonButton.m_attriName.text = ConfigEntrySkillsMgr.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
                        }
                    }
                }
                else
                {
                    int btnIndex = equipRefineView.m_luckySelectList.selectedIndex;
                    if (btnIndex == -1)
                    {
                        commonButton.m_attriName.text = "???";
                        commonButton.m_attriBar.value = 0;
                        commonButton.m_attriBar.max = 100;
                        commonButton.m_attriBar.titleText = "???";

                    }
                    else if (btnIndex == 0)
                    {
                        if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
                        {
                            int attriKey = equipEntryData.Attr[0];
                            int attriValue = equipEntryData.Attr[1];
                            commonButton.m_attriBar.value = attriValue;
                            commonButton.m_attriBar.max = ConfigThesaurusMgr.Ins.getAttriMax(equipEntryData.ConfigId);
                            commonButton.m_attriBar.titleText = "";//不透露属性幸运值
                        }
                        commonButton.m_attriName.text = "???";
                    }
                    else
                    {
                        if (thesaurusData.type == 1)
                        {
                            commonButton.m_attriName.text = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(equipEntryData.Attr[0]).chinese);
                        }
                        else
                        {
                            commonButton.m_attriName.text = ConfigEntrySkillsMgr.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
                        }
                        commonButton.m_attriBar.value = 0;
                        commonButton.m_attriBar.max = 100;
                        commonButton.m_attriBar.titleText = "???";

                    }
                }
            }
            else
            {
                if (index < nowSelectBagItem.EquipConfig.entry[1])
                {
                    commonButton.m_attriName.text = "???";
                    commonButton.m_attriBar.value = 0;
                    commonButton.m_attriBar.max = 100;
                    commonButton.m_attriBar.titleText = "???";
                }
                else
                {
                    commonButton.m_attriStateCon.selectedIndex = 2;
                    //870兑换浮动词条+{0}级解锁
                    commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, ConfigEquipMgr.Ins.getRefineUnLockLevel(nowSelectBagItem.ConfigId, index + 1));
                }

            }
        }
    }

    /// <summary>
    /// Collects materials by lucky choice. With no choice, only slot 0 is sent. Lucky button 0 adds
    /// slot 1 and lucky button 1 adds slot 2. Empty slots are skipped without a tip, and the
    /// current lock selection is sent along.
    /// </summary>
    void refineUpgradeButtonClick()
    {
        if (demandMater.Count > 0)
        {
            if (mainMater == null)
            {
                mainMater = new List<List<int>>();
            }
            mainMater.Clear();
            bool isShowTips = false;
            // Turns the lucky list's -1, 0 or 1 into request codes 0, 2 or 3. That code also
            // chooses which slots go into mainMater.
            int selectIndex = equipRefineView.m_luckySelectList.selectedIndex == -1 ? 0 : (equipRefineView.m_luckySelectList.selectedIndex == 0 ? 2 : 3);

            for (int i = 0; i < demandMater.Count; i++)
            {
                if (demandMater[i].itemData != null)
                {
                    if (demandMater[i].index != 0)
                    {
                        for (int j = 0; j < demandMater[i].itemData.Count; j++)
                        {
                            List<int> mainItem = new List<int>() { demandMater[i].itemData[j].Id, demandMater[i].itemData[j].Count };


                            if (selectIndex == 0)
                            {
                                if (i == 0)
                                {
                                    mainMater.Add(mainItem);
                                    if (nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4)
                                    {
                                        if (demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
                                        {
                                            isShowTips = true;
                                        }
                                    }
                                }

                            }
                            if (selectIndex == 2)
                            {
                                if (i == 0 || i == 1)
                                {
                                    mainMater.Add(mainItem);
                                    if (nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4)
                                    {
                                        if (demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
                                        {
                                            isShowTips = true;
                                        }
                                    }
                                }
                            }
                            if (selectIndex == 3)
                            {
                                if (i == 0 || i == 2)
                                {
                                    mainMater.Add(mainItem);
                                    if (nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4)
                                    {
                                        if (demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
                                        {
                                            isShowTips = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (nowSelectBagItem.Bind == 3)//无记录物品的绑定状态多数情况下均为0（未绑定）
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180009, () =>
                {
                    if (isShowTips)
                    {
                        //煌金以下材料存在未绑定道具，是否继续使用？
                        TipsMgr.Ins.OpenNoticeConfirmWindow(127000, () =>
                        {
                            ProxyMgr.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, equipRefineView.m_refineAttriList1.GetSelection());
                        });
                    }
                    else
                    {
                        ProxyMgr.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, equipRefineView.m_refineAttriList1.GetSelection());
                    }
                });
                return;
            }
            if (isShowTips)
            {
                //煌金以下材料存在未绑定道具，是否继续使用？
                TipsMgr.Ins.OpenNoticeConfirmWindow(127000, () =>
                {
                    ProxyMgr.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, equipRefineView.m_refineAttriList1.GetSelection());
                });
            }
            else
            {
                ProxyMgr.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, equipRefineView.m_refineAttriList1.GetSelection());
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70499);
        }

    }
    void refineRetainButtonClick()
    {
        ProxyMgr.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 1, null, 0, nowSelectBagItem.IsEquip, null);//1 保留
    }

    void refineCancelButtonClick()
    {
        ProxyMgr.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 2, null, 0, nowSelectBagItem.IsEquip, null);//2 取消
    }

    /// <summary>
    /// data stores the button's index 0 or 1 for the click handler. changeStateOnClick false stops
    /// FairyGUI from toggling the button by itself on click.
    /// </summary>
    void refineLuckySelectListRenderer(int index, GObject obj)
    {
        (obj as GButton).data = index;
        (obj as GButton).changeStateOnClick = false;
        (obj as GButton).onClick.Add(refineLuckySelectButtonClick);
    }

    /// <summary>
    /// Keeps the two lucky buttons mutually exclusive and refuses either one while the equipment
    /// has no entries. Every accepted change redraws the preview column so the hidden or revealed
    /// details match the new choice.
    /// </summary>
    void refineLuckySelectButtonClick(EventContext obj)
    {
        var commonButton = obj.sender as GButton;
        if ((int)commonButton.data == 1)
        {
            if (commonButton.selected)
            {
                if (nowSelectBagItem.EquipEntry.Count <= 0)
                {
                    commonButton.selected = false;
                    //暂时没有词条所以无法触发运气获得
                    TipsMgr.Ins.ShowLanguageTips(20191);
                    return;
                }
                else
                {
                    var preCommonButton = equipRefineView.m_luckySelectList.GetChildAt(0) as GButton;
                    preCommonButton.selected = false;
                }

            }

        }
        else
        {
            if (commonButton.selected)
            {
                if (nowSelectBagItem.EquipEntry.Count <= 0)
                {
                    commonButton.selected = false;
                    //暂时没有词条所以无法触发运气获得
                    TipsMgr.Ins.ShowLanguageTips(20191);
                    return;
                }
                else
                {
                    var preCommonButton = equipRefineView.m_luckySelectList.GetChildAt(1) as GButton;
                    preCommonButton.selected = false;
                }
            }
        }

        equipRefineView.m_refineAttriList2.numItems = nowSelectBagItem.EquipConfig.entry[0];
    }



    /// <summary>
    /// Always rebuilds the gem slots from scratch: slot 0 is the equipment, and slot 1 is either
    /// the last inlaid gem when every drawn hole is full, or an empty placeholder with id 0 and
    /// index 1 for the picker.
    /// </summary>
    void gemViewShow()
    {
        if (nowSelectBagItem != null)
        {
            demandMater.Clear();
            gemViewNowShowIndex = nowSelectBagItem.Jewels.Count;
            if (nowSelectBagItem.EquipConfig.jewel.Count > 0)
            {
                equipGemInlayView.m_gemList.numItems = nowSelectBagItem.EquipConfig.jewel[0];
            }
            {
                BagMaterData materData = new BagMaterData(nowSelectBagItem.EquipConfig.id, 1, 0, 0, new List<BagItem>() { nowSelectBagItem }, null, true);
                demandMater.Add(materData);
            }
            // Compared with the hole count just set from jewel[0]. If jewel is empty, numItems
            // keeps its earlier value.
            if (nowSelectBagItem.Jewels.Count == equipGemInlayView.m_gemList.numItems)
            {
                BagItem jewel = nowSelectBagItem.Jewels[nowSelectBagItem.Jewels.Count - 1];
                ConfigJewelVO configJewel = ConfigJewelMgr.Ins.getVO(jewel.ConfigId);
                BagMaterData materData = new BagMaterData(jewel.ConfigId, 1, 0, 0, new List<BagItem>() { jewel }, configJewel, false);
                demandMater.Add(materData);
            }
            else
            {
                BagMaterData materData = new BagMaterData(0, 1, 0, 1, null, nowSelectBagItem.EquipConfig, true);
                demandMater.Add(materData);
            }
            equipGemInlayView.m_materialsList.numItems = demandMater.Count;
            updateGemDisassemblyCon();
        }
    }

    /// <summary>
    /// The removal cost is the configured per-gem amount multiplied by the inlaid count. For
    /// example, 20 per gem with 3 gems shows 60 of the configured resource. The row is hidden when
    /// there are no gems.
    /// </summary>
    void updateGemDisassemblyCon()
    {
        if (nowSelectBagItem.Jewels.Count > 0)
        {
            equipGemInlayView.m_consumeList.visible = true;
            List<List<int>> consumeQP = new List<List<int>>();
            consumeQP.Add(new List<int>() { ConfigAllControlVO.GemstoneDisassembly[0, 0], ConfigAllControlVO.GemstoneDisassembly[0, 1] * nowSelectBagItem.Jewels.Count });
            updateMaterialsShow(equipGemInlayView.m_consumeList, consumeQP);
        }
        else
        {
            equipGemInlayView.m_consumeList.visible = false;
        }
    }

    /// <summary>
    /// data is cleared first because rows are reused, so an empty hole never keeps a previous gem
    /// and opens its tooltip. Holes up to jewel[1] are open and show the gem's color from its place
    /// minus one; later holes show the next-level state.
    /// </summary>
    void gemListRenderer(int index, GObject obj)
    {
        UI_gemHoleButton commonItem = obj as UI_gemHoleButton;
        commonItem.data = null;
        if (index == gemViewNowShowIndex)
        {
            commonItem.m_isSelectCon.selectedIndex = 1;
        }
        else
        {
            commonItem.m_isSelectCon.selectedIndex = 0;
        }
        if (index < nowSelectBagItem.EquipConfig.jewel[1])
        {
            if (index < nowSelectBagItem.Jewels.Count)
            {
                commonItem.m_isInlay.selectedIndex = 1;
                var jewel = nowSelectBagItem.Jewels[index];
                commonItem.data = jewel;
                commonItem.m_isGemColorCon.selectedIndex = jewel.JewelConfig.place - 1;
            }
            else
            {
                commonItem.m_isInlay.selectedIndex = 0;//未镶嵌
            }
        }
        else
        {
            commonItem.m_isInlay.selectedIndex = 2;//下一级開啟
        }
        commonItem.onClick.Add(gemListRendererClick);
    }

    /// <summary>
    /// Only holes that carry a gem in data open a tooltip; clicks on empty or locked holes do
    /// nothing.
    /// </summary>
    void gemListRendererClick(EventContext obj)
    {
        BagItem jewel = (obj.sender as GObject).data as BagItem;
        if (jewel != null)
        {
            TipsMgr.Ins.OpenPopup(jewel.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, jewel);
        }
    }

    /// <summary>
    /// Needs a gem chosen in slot 1 and free capacity against jewel[0] before sending an inlay
    /// request with operation 0.
    /// </summary>
    void equipGemViewRetainButtonClick()
    {
        if (demandMater.Count > 1)
        {
            BagMaterData materData = demandMater[1];
            if (materData.itemData != null && materData.itemData.Count > 0)
            {
                if (nowSelectBagItem.Jewels.Count >= nowSelectBagItem.EquipConfig.jewel[0])
                {
                    //20133 已达到最大可镶嵌宝石数量，无法进行镶嵌
                    TipsMgr.Ins.ShowLanguageTips(20133);
                    return;
                }
                ProxyMgr.Ins.smithingProxy.ReqJewelInset(nowSelectBagItem.Id, materData.itemData[0].Id, nowSelectBagItem.IsEquip, 0);
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(70499);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70499);
        }
    }

    void equipGemViewCancelButtonClick()
    {
        // Operation 1 with a gem id of 0 requests the removal action for this equipment.
        ProxyMgr.Ins.smithingProxy.ReqJewelInset(nowSelectBagItem.Id, 0, nowSelectBagItem.IsEquip, 1);
    }

    #region 继承词条
    /// <summary>
    /// Slot 0 holds the donor equipment picked through the selector. Existing items are kept when
    /// the slot is reset, so a rebuild after UpdateView shows the new choice. The donor's entries
    /// fill the second list, or a blank frame with zero rows is shown, and then the cost is
    /// recalculated.
    /// </summary>
    void refineInheritViewShow()
    {
        if (nowSelectBagItem != null)
        {
            CommonConfigEquipData equipData = new CommonConfigEquipData(nowSelectBagItem, 1, 0, true, false);
            setItemData(equipInheritEntryView.m_item, equipData);
            equipInheritEntryView.m_refineAttriList1.numItems = nowSelectBagItem.EquipConfig.entry[0];

            if (demandMater.Count <= 0)
            {
                BagMaterData materData = new BagMaterData(0, 1, 0, 1, null, nowSelectBagItem, true);
                demandMater.Add(materData);
            }
            else
            {
                demandMater[0].setBagMaterData(0, 1, 0, 1, demandMater[0].itemData, nowSelectBagItem);
            }
            if (demandMater != null && demandMater.Count > 0 && demandMater[0].itemData != null && demandMater[0].itemData.Count > 0)
            {
                BagItem item = demandMater[0].itemData[0];
                if (item != null)
                {
                    CommonConfigEquipData equipSuccessData = new CommonConfigEquipData(item, 1, 0, false, false);
                    setItemData(equipInheritEntryView.m_item1, equipSuccessData);
                    equipInheritEntryView.m_item1.data = 0;
                    ((UI_ItemPublicFrame)equipInheritEntryView.m_item1).m_isShowAddCon.selectedIndex = 0;
                    equipInheritEntryView.m_refineAttriList2.numItems = item.EquipConfig.entry[0];
                }
            }
            else
            {
                UI_ItemPublicFrame commonItem = equipInheritEntryView.m_item1 as UI_ItemPublicFrame;
                // The blank frame clears the icon, count, magic and bind markers left over from an
                // earlier donor and turns the add marker back on.
                commonItem.m_qualityCon.selectedIndex = 7;
                commonItem.m_isShowAddCon.selectedIndex = 1;
                commonItem.m_itemIcon.url = "";
                commonItem.m_isMaxCount.selectedIndex = 0;
                commonItem.m_num.SetVar("num", "").FlushVars();
                commonItem.m_magicCtrl.selectedIndex = 0;
                commonItem.m_bindCtrl.selectedIndex = 0;
                equipInheritEntryView.m_item1.data = 0;
                equipInheritEntryView.m_refineAttriList2.numItems = 0;
            }
            updateInheritEntryResource();
        }
    }

    //更新继承词条所需资源
    void updateInheritEntryResource()
    {
        //计算所有词条的区间总和   
        int sumerRange = 0;
        // Each entry adds its value as a share of its maximum in ten-thousandths, with integer
        // division truncating. For example, 30 of 60 adds 5000 and 45 of 50 adds 9000, for a total
        // of 14000. Entries with no maximum or fewer than two attribute values are skipped.
        if (nowSelectBagItem != null && nowSelectBagItem.EquipEntry != null)
        {
            for (int i = 0; i < nowSelectBagItem.EquipEntry.Count; i++)
            {
                var equipEntryData = nowSelectBagItem.EquipEntry[i];
                if (equipEntryData != null && equipEntryData.Attr != null && equipEntryData.Attr.Count >= 2)
                {
                    int attriValue = equipEntryData.Attr[1];
                    int attriMax = ConfigThesaurusMgr.Ins.getAttriMax(equipEntryData.ConfigId);
                    if (attriMax > 0)
                    {
                        sumerRange += (attriValue * 10000) / attriMax; // 换算成万分位避免精度丢失
                    }
                }
            }
        }

        int totalCost = 0;
        ///遍历继承花费区间表,根据总区间匹配花费
        int costRangeCount = ConfigAllControlVO.mythologyEquipInheritCost.Length / 3;
        // The table has three columns [min, max, cost], so Length / 3 gives the row count. The
        // first row whose inclusive range holds the total sets the cost, and with no matching row
        // the cost stays 0.
        for (int i = 0; i < costRangeCount; i++)
        {
            int range1 = ConfigAllControlVO.mythologyEquipInheritCost[i, 0];
            int range2 = ConfigAllControlVO.mythologyEquipInheritCost[i, 1];

            if (sumerRange >= range1 && sumerRange <= range2)
            {
                totalCost = ConfigAllControlVO.mythologyEquipInheritCost[i, 2];
                break;
            }
        }

        // 构建显示用的花费列表
        List<List<int>> costList = new List<List<int>>()
    {
        new List<int>() { ConfigDefinitionVO.diamond, totalCost, 0 }
    };

        // The list's third element is not read by updateMaterialsShow, which only uses the id and
        // the amount.
        updateMaterialsShow(equipInheritEntryView.m_consumeList, costList);
    }
    /// <summary>
    /// Shows the receiving equipment's current entries as read-only rows, with touch, lock icon and
    /// selection all turned off.
    /// </summary>
    void inheritEntryRefineAttriList1Renderer(int index, GObject obj)
    {
        UI_artifactRefineAttriItem commonButton = obj as UI_artifactRefineAttriItem;
        commonButton.selected = false;
        commonButton.m_lockIcon.visible = false;
        commonButton.touchable = false;
        commonButton.m_typeCon.selectedIndex = 1;
        if (index < nowSelectBagItem.EquipEntry.Count)
        {
            var equipEntryData = nowSelectBagItem.EquipEntry[index];
            commonButton.m_attriStateCon.selectedIndex = 0;
            ConfigThesaurusVO thesaurusData = ConfigThesaurusMgr.Ins.getVO(equipEntryData.ConfigId);

            if (thesaurusData != null)
            {
                if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
                {
                    int attriKey = equipEntryData.Attr[0];
                    int attriValue = equipEntryData.Attr[1];
                    commonButton.m_attriBar.value = attriValue;
                    commonButton.m_attriBar.max = ConfigThesaurusMgr.Ins.getAttriMax(equipEntryData.ConfigId);
                    commonButton.m_attriBar.titleText = string.Format("{0}/{1}", Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue)), Utils.FloatFormat(Utils.ConvertDoubleToFloat(commonButton.m_attriBar.max)));
                }

                if (thesaurusData.type == 1)
                {
                    commonButton.m_attriName.text = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(equipEntryData.Attr[0]).chinese);
                }
                else
                {
                    commonButton.m_attriName.text = ConfigEntrySkillsMgr.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
                }
            }
        }
        else
        {
            if (index < nowSelectBagItem.EquipConfig.entry[1])
            {
                commonButton.m_attriStateCon.selectedIndex = 1;
                commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20144);
            }
            else
            {
                commonButton.m_attriStateCon.selectedIndex = 2;
                //870兑换浮动词条+{0}级解锁
                commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, ConfigEquipMgr.Ins.getRefineUnLockLevel(nowSelectBagItem.ConfigId, index + 1));
            }

        }
    }

    /// <summary>
    /// Reads the donor straight from slot 0. refineInheritViewShow sets this list to zero rows when
    /// no donor is chosen, so the renderer runs only when that item exists.
    /// </summary>
    void inheritEntryRefineAttriList2Renderer(int index, GObject obj)
    {
        UI_artifactRefineAttriItem commonButton = obj as UI_artifactRefineAttriItem;
        commonButton.selected = false;
        commonButton.m_lockIcon.visible = false;
        commonButton.touchable = false;
        commonButton.m_typeCon.selectedIndex = 1;
        BagItem bagItem = demandMater[0].itemData[0];
        if (index < bagItem.EquipEntry.Count)
        {
            var equipEntryData = bagItem.EquipEntry[index];
            commonButton.m_attriStateCon.selectedIndex = 0;
            ConfigThesaurusVO thesaurusData = ConfigThesaurusMgr.Ins.getVO(equipEntryData.ConfigId);

            if (thesaurusData != null)
            {
                if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
                {
                    int attriKey = equipEntryData.Attr[0];
                    int attriValue = equipEntryData.Attr[1];
                    commonButton.m_attriBar.value = attriValue;
                    commonButton.m_attriBar.max = ConfigThesaurusMgr.Ins.getAttriMax(equipEntryData.ConfigId);
                    commonButton.m_attriBar.titleText = string.Format("{0}/{1}", Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue)), Utils.FloatFormat(Utils.ConvertDoubleToFloat(commonButton.m_attriBar.max)));
                }

                if (thesaurusData.type == 1)
                {
                    commonButton.m_attriName.text = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(equipEntryData.Attr[0]).chinese);
                }
                else
                {
                    commonButton.m_attriName.text = ConfigEntrySkillsMgr.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
                }
            }
        }
        else
        {
            if (index < bagItem.EquipConfig.entry[1])
            {
                commonButton.m_attriStateCon.selectedIndex = 1;
                commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20144);
            }
            else
            {
                commonButton.m_attriStateCon.selectedIndex = 2;
                //870兑换浮动词条+{0}级解锁
                commonButton.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, ConfigEquipMgr.Ins.getRefineUnLockLevel(bagItem.ConfigId, index + 1));
            }

        }
    }

    /// <summary>
    /// Needs a donor before asking for confirmation. The request then carries both equipment ids
    /// and whether each is worn.
    /// </summary>
    void inheritEntryUpgradeButtonClick()
    {
        if (demandMater != null && demandMater.Count > 0 && demandMater[0].itemData != null && demandMater[0].itemData.Count > 0)
        {
            TipsMgr.Ins.OpenNoticeConfirmWindow(214003, () =>
            {
                ProxyMgr.Ins.smithingProxy.ReqMythologyInheritance(demandMater[0].itemData[0].Id, nowSelectBagItem.IsEquip, nowSelectBagItem.Id, demandMater[0].itemData[0].IsEquip);
            });

        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70499);
        }

    }
    #endregion
    /// <summary>
    /// 监听背包资源变化,如果有则更新材料显示
    /// </summary>
    void bagUpdateMaterials()
    {
        // With nothing selected there is no config to look up, so the resource event is ignored.
        if (nowSelectBagItem == null)
        {
            return;
        }
        // Only the currency or cost row is refreshed here. Material slots are left as they are and
        // are rebuilt only through the selector or a full refresh.
        switch (pageIndex)
        {
            case 1://传灵
                   //所需消耗
                ConfigEquipUpgradeVO upVo = ConfigEquipUpgradeMgr.Ins.getVO(nowSelectBagItem.EquipConfig.id);
                if (upVo != null)
                {
                    updateMaterialsShow(equipUpgradeView.m_consumeList, upVo.currency);
                }
                break;
            case 2://精炼
                ConfigEquipRefiningConsumptionVO consumptionData = ConfigEquipRefiningConsumptionMgr.Ins.getVO(nowSelectBagItem.EquipConfig.refinement);
                if (consumptionData != null)
                {
                    updateMaterialsShow(equipUpgradeView.m_consumeList, consumptionData.currency);
                }
                break;

            case 3://镶嵌
                updateGemDisassemblyCon();
                break;

            case 4://尘封
                if (nowSelectBagItem.EquipConfig.entry.Count > 1)
                {
                    int countIndex = nowSelectBagItem.EquipConfig.entry[1] - equipRefineView.m_refineAttriList1.GetSelection().Count;
                    ConfigConciseEntriesVO conciseEntriesData = ConfigConciseEntriesMgr.Ins.getConfigConciseEntriesVO(0, 1, countIndex);
                    if (conciseEntriesData != null)
                    {
                        updateMaterialsShow(equipUpgradeView.m_consumeList, conciseEntriesData.weight1);
                    }
                }

                break;
            case 5://继承词条
                break;
        }
    }

    /// <summary>
    /// Takes the first value of each pair. For example, [[1001,3],[1002,5]] gives [1001,1002], the
    /// ids GetFillReheatItem pre-fills from the bag.
    /// </summary>
    List<int> getCostIds(List<List<int>> cost)
    {
        List<int> itemIds = new List<int>();
        for (int i = 0; i < cost.Count; i++)
        {
            itemIds.Add(cost[i][0]);
        }
        return itemIds;
    }

    /// <summary>
    /// Installs a new renderer that captures this list, then sets numItems so it runs once per
    /// entry. Each entry is [resource id, required amount], and the title shows the formatted
    /// amount, a slash, and the required value.
    /// </summary>
    void updateMaterialsShow(GList gobject, List<List<int>> list)
    {
        gobject.itemRenderer = (index, obj) =>
        {
            var itemButton = obj as UI_ResourceButton;
            List<int> vInt = list[index];
            if (vInt != null)
            {
                itemButton.icon = FGUIUtils.GetCoinUrl(vInt[0]);
                itemButton.title = FGUIUtils.GetNumColor(vInt[1], vInt[0], false, true, "#075B01", true) + "/" + vInt[1];
                itemButton.data = vInt[0];
                itemButton.onClick.Add(resourceIconClick);
            }
        };

        gobject.numItems = list.Count;
    }


    /// <summary>
    /// Closes through WindowManager, so the normal close path runs, including Close below.
    /// </summary>
    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<EquipSmithingWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Forwards Close to the compound view so page 0 closes along with the window.
    /// </summary>
    public override void Close()
    {
        base.Close();
        equipCompoundView.Close();
    }

}
