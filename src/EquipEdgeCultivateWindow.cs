/*
 * Runs an equipment cultivation window with three pages chosen by a page controller: page 0 shows
 * the identify panel, page 1 the upgrade panel and page 2 the gem inlay panel. Show picks the
 * starting page and slot tab. resetViewData then re-clicks that tab button, which loads the page's
 * equipment from BagModel, sorts it and re-clicks the chosen row. The row click picks the
 * operation panel and fills demandMater, the list of material slots that every page shares.
 * Clicking a slot opens BagComposeSelectWindow, whose BagComposeSelect_Update event writes the
 * pick back into slot nowIndex. Action buttons send smithingProxy requests, and equipment or bag
 * update events rebuild everything through resetViewData.
 */
using System.Collections.Generic;
using System;
using FairyGUI;
using ILGame;
using UI_Equip;
using BrinoVex;
using UI_Public;

public class EquipEdgeCultivateWindow : UIBaseViewMode
{
    public override string name { get { return "EquipEdgeCultivateWindow"; } }

    public override string Package { get { return "UI_Equip"; } }

    public override List<string> DependPackageList { get { return new List<string>() { "UI_Public" }; } }

    public override EUILiveModel UILiveModel { get { return EUILiveModel.HideDispose; } }

    public override void Init()                                                //初始化窗口时，调用      
    {
      // Binds controls and handlers once per window instance; Show and the update events reuse
      // these bindings and only change data.
      window = getUiWindow<UI_EquipEdgeCultivateWindow>();
      equipUpgradeView = window.m_EquipEdgeUpgradeView;
      equipGemInlayView = window.m_EquipEdgeGemInlayView;
      equipEdgeIdentifyView = window.m_EquipEdgeIdentifyView;
      demandMater = new List<BagMaterData>();
      window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);                     //关闭页面按钮      
      InitResource(window.m_cnt_resource);
      // The equipment list is virtual, so only visible rows exist as children and are reused;
      // equipListRenderer must rewrite each row's data index on every render.
      window.m_equipList.itemRenderer = equipListRenderer;
      window.m_equipList.SetVirtual();
      // Tags the first five tab buttons with their index 0-4 as data, which equipTypeListClick
      // reads back as the slot type.
      for (int i = 0; i < 5; i++) {
        window.m_equipTypeList.GetChildAt(i).data = i;
        window.m_equipTypeList.GetChildAt(i).onClick.Add(equipTypeListClick);
      }
      window.m_pageCon.onChanged.Add(pageConChanged);
      window.m_refineTips.onClick.Add(refineTipsClick);
      // Upgrade and gem material lists share one renderer; it branches on selectType, so
      // selectType must be set before these lists get item counts.
      equipUpgradeView.m_materialsList.itemRenderer = materListRenderer;
      equipUpgradeView.m_upgradeButton.onClick.Add(upgradeButtonClick);
      equipGemInlayView.m_materialsList.itemRenderer = materListRenderer;
      equipGemInlayView.m_gemList.itemRenderer = gemListRenderer;
      equipGemInlayView.m_retainButton.onClick.Add(equipGemViewRetainButtonClick);
      equipGemInlayView.m_cancelButton.onClick.Add(equipGemViewCancelButtonClick);
      equipEdgeIdentifyView.m_smithingButton.onClick.Add(smithingButtonClick);
    }

    public override void AddListener()
    {
      base.AddListener();
      // Each listener here has a matching removal in RemoveListener. The compose event carries the
      // items picked in the select window, both equipment and bag changes trigger a full rebuild,
      // and resource changes refresh only the cost lists.
      EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);
      EventDispatcher.AddEventListener(EventID.EquipList_Update, AckStrengthenUpdate);
      EventDispatcher.AddEventListener(EventID.BagList_Update, AckStrengthenUpdate);
      EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);
    }

    public override void RemoveListener()
    {
      base.RemoveListener();
      // Must remove exactly the handlers added in AddListener, with the same generic type, or the
      // delegate would stay registered.
      EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);
      EventDispatcher.RemoveEventListener(EventID.EquipList_Update, AckStrengthenUpdate);
      EventDispatcher.RemoveEventListener(EventID.BagList_Update, AckStrengthenUpdate);
      EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);
    }

    public override void Show(params object[] data)
    {
      base.Show(data);
      // Clears the previous selection so the list falls back to row 0 unless an item is passed in.
      nowSelectBagItem = null;
      screenIdList = new List<int>();
      // The list object is kept across shows and only emptied below.
      if (showBagItemList == null)
        showBagItemList = new List<BagItem>();
      openViewTransferItem = null;
      // Passing an Item as the first argument opens on page 1 and later preselects that item's
      // row. If the argument is not an Item, the page is still 1 but no row is preselected.
      if (data != null && data.Length > 0) {
        this.openViewTransferItem = data[0] as Item;
        window.m_pageCon.selectedIndex = 1;
      } else {
        window.m_pageCon.selectedIndex = 0;
      }
      if (openViewTransferItem != null) {
        // The config tab is 1-based while tab buttons are 0-based, so tab 3 selects button index
        // 2.
        nowSelecteEquipType = openViewTransferItem.EquipConfig.tab - 1;
      } else {
        nowSelecteEquipType = 0;
      }
      showBagItemList.Clear();
      // Calls the refresh directly so the list is rebuilt on every show, whether or not setting
      // the controller raised onChanged.
      pageConChanged();
    }

    //符文信息弹出
    private void refineTipsClick()
    {
      TipsMgr.Ins.OpenPopup(99, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    private void pageConChanged()
    {
      // Drops the previous page's material slots before rebuilding, since the slot layout differs
      // per page.
      demandMater.Clear();
      resetViewData();
    }

    private void bagFunctionBtnClick()
    {
      Singleton<WindowManager>.Instance.Open<NoviceDictionaryWindow>(4);
    }

    //加载界面时，调用一次
    private void resetViewData()
    {
      // Single refresh path used by Show, page changes and update events. It caches the page, then
      // simulates a tab click, which runs equipTypeListClick, updateView, updateEquipSort and
      // finally a row click.
      pageIndex = window.m_pageCon.selectedIndex;
      window.m_equipTypeList.GetChildAt(nowSelecteEquipType).onClick.Call();
    }

    private void updateView()
    {
      // Pages 0 and 1 both use EquipEdgeUpgrade and page 2 uses EquipGem. Any other index leaves
      // the previous selectType in place. The value decides the materListRenderer branch and is
      // passed to the select window.
      switch (pageIndex) {
        case 0:
          selectType = ComposeSelectType.EquipEdgeUpgrade;
          break;
        case 1:
          selectType = ComposeSelectType.EquipEdgeUpgrade;
          break;
        case 2:
          selectType = ComposeSelectType.EquipGem;
          break;
      }
      updateEquipSort();
    }

    private void updateEquipSort() //切换装备部位、双击左侧装备选中项时，调用一次
    {
      // Tab button index 0 maps to EquipPos value 1, because the enum is offset by one from the
      // button index.
      EquipPos equipPos = (EquipPos)(window.m_equipTypeList.selectedIndex + 1);
      if (equipSmithingItemList.ContainsKey(equipPos)) {
        // showBagItemList refers to the dictionary's own list, so the sort below reorders that
        // list in place.
        showBagItemList = equipSmithingItemList[equipPos];
        nowSelectEquipMinTypeIndex = 0;

        // Example of the ordering: a worn level 3 item comes before an unworn level 5 item, and
        // two unworn level 5 items scored 900 and 700 come in that order. The comparer returns
        // differences, so its sign sets the order.
        showBagItemList.Sort(delegate (BagItem a, BagItem b)
        {
          if (a.IsEquip != b.IsEquip) {
            return b.IsEquip - a.IsEquip;           //穿戴中的装备排在最前面
          } else if (a.EquipConfig.level != b.EquipConfig.level) {
            return b.EquipConfig.level - a.EquipConfig.level;  //装备等级降序
          } else if (a.Score != b.Score) {
            return b.Score - a.Score; //按评分降序
          } else {
            return a.Id - b.Id;  //按id生升序
          }
        });

        // Clears the old selection before the row count changes, so no stale row stays
        // highlighted.
        window.m_equipList.SelectNone();
        window.m_equipList.numItems = showBagItemList.Count;
        // Finds the previously selected item by Id so a refresh keeps the selection at its new
        // sorted position. Failing that, it looks for the item passed to Show. That item is then
        // cleared, so it is used once and later refreshes do not jump back to it. If neither is
        // found, row 0 is used.
        for (int i = 0; i < showBagItemList.Count; i++) {
          BagItem gagItem = showBagItemList[i];
          if (this.nowSelectBagItem != null && this.nowSelectBagItem.Id == gagItem.Id) {
            nowSelectEquipMinTypeIndex = i;
            break;
          } else {
            if (this.openViewTransferItem != null && this.openViewTransferItem.Id == gagItem.Id) {
              nowSelectEquipMinTypeIndex = i;
              openViewTransferItem = null;
              break;
            }
          }
        }
        // Controller state 0 shows the list and state 1 shows the empty state.
        window.m_isHaveEquip.selectedIndex = showBagItemList.Count > 0 ? 0 : 1;
        nowSelectEquipMinTypeIndex = nowSelectEquipMinTypeIndex > showBagItemList.Count ? 0 : nowSelectEquipMinTypeIndex;
        // Scrolls first so the target row exists as a child in the virtual list, then converts the
        // item index to a child index before simulating its click. The numChildren check skips the
        // click for an empty list.
        window.m_equipList.ScrollToView(nowSelectEquipMinTypeIndex);
        if (window.m_equipList.numChildren > 0) {
          window.m_equipList.GetChildAt(window.m_equipList.ItemIndexToChildIndex(nowSelectEquipMinTypeIndex)).onClick.Call();
        }
      } else {
        // No entry for this slot means no matching equipment; both the list and the operation
        // panel show their empty states.
        showBagItemList.Clear();
        window.m_isHaveEquip.selectedIndex = 1;
        window.m_isOperateCon.selectedIndex = 1;
      }
    }

    private void equipListRenderer(int index, GObject obj)
    {
      if (showBagItemList != null) {
        UI_composeItem composeItem = obj as UI_composeItem;
        BagItem bagItem = showBagItemList[index];
        // Builds the display data from the item's config id and bind state only; counts are zero,
        // so no quantity is shown.
        CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(bagItem.ConfigId, 0, 0, 0, bagItem.Bind);

        setItemData(composeItem.m_item, commonConfigItemData);
        FGUIUtils.TryShowEquipMagicIcon(composeItem.m_item, bagItem);
        composeItem.m_name.text = bagItem.ItemName;
        composeItem.m_isPullOnCon.selectedIndex = bagItem.IsEquip;
        composeItem.m_level.SetVar("level", bagItem.EquipConfig.level.ToString()).SetVar("name", FGUIUtils.getEquipPosName(bagItem.EquipConfig.tab)).FlushVars();

        // The row stores its item index, which equipListRendererClick uses to look up the BagItem
        // in showBagItemList.
        obj.data = index;
        obj.onClick.Add(equipListRendererClick);
      }
    }

    //选中装备项
    private void equipListRendererClick(EventContext obj)
    {
      // Sets the selection and then picks the operation panel state. State 0 shows the page's
      // working panel, and states 1 and 2 are the alternatives chosen below.
      nowSelectEquipMinTypeIndex = (int)obj.sender.data;
      nowSelectBagItem = showBagItemList[nowSelectEquipMinTypeIndex];
      switch (pageIndex) {
        case 0:
          // The identify panel needs at least one identifyReward entry, because
          // updateEdgeIdentifyView reads identifyReward[0][0].
          if (nowSelectBagItem.EquipConfig.identifyReward.Count > 0) {
            updateEdgeIdentifyView();
            window.m_isOperateCon.selectedIndex = 0;
          } else {
            window.m_isOperateCon.selectedIndex = 1;
          }
          break;
        case 1:
          // Non-upgradable items above level 2 get state 2, and the rest get state 1.
          if (ConfigSharpCostMgr.Ins.JudgeIsUpgrade(nowSelectBagItem.ConfigId)) {
            window.m_isOperateCon.selectedIndex = 0;
            upgradeViewShow();
          } else {
            if (nowSelectBagItem.EquipConfig.level > 2) {
              window.m_isOperateCon.selectedIndex = 2;
            } else {
              window.m_isOperateCon.selectedIndex = 1;
            }
          }
          break;
        case 2:
          // Requires more than one jewel entry, because gemViewShow and gemListRenderer read both
          // jewel[0] and jewel[1].
          if (nowSelectBagItem.EquipConfig != null && nowSelectBagItem.EquipConfig.jewel.Count > 1) {
            window.m_isOperateCon.selectedIndex = 0;
            gemViewShow();
          } else {
            window.m_isOperateCon.selectedIndex = 1;
          }
          break;
      }
    }

    //切换装备类型
    private void equipTypeListClick(EventContext obj)
    {
      int thisType = (int)obj.sender.data;
      if (thisType != nowSelecteEquipType) {
        nowSelecteEquipType = thisType;
      }
      // Picks the bag list kind from the page: page 0 loads kind 11 with flag 0, and pages 1 and 2
      // load kinds 12 and 13 with flag 1.
      int isSharpType = 0;
      if(pageIndex != 0) {
        isSharpType = 1;
      }
      equipSmithingItemList = BagModel.Ins.GetEquipSmithingItemList((EquipCultivateBagList)(pageIndex + 11), isSharpType);
      updateView();
      // Covers the case where the slot entry exists but is empty, since updateEquipSort only sets
      // the operation state itself when the entry is missing.
      if (window.m_isHaveEquip.selectedIndex == 1) {
        window.m_isOperateCon.selectedIndex = 1;
      }
    }

    //点击下一项材料时发生
    private void UpdateView(List<BagItem> bagItem)
    {
      // Writes the select window's result into slot nowIndex, which materListRenderClick set. An
      // index outside the slots is ignored, and an empty result clears the slot.
      if (bagItem.Count > 0) {
        BagItem firstItem = bagItem[0];
        if (nowIndex < demandMater.Count) {
          demandMater[nowIndex].itemData = bagItem;
          // In upgrade selection, a picked item whose equipType is 0 keeps the slot id at 0.
          // updateDemandMaterList counts id-0 slots when computing the success rate. Other picks
          // take the item's config id.
          if (selectType == ComposeSelectType.EquipEdgeUpgrade && firstItem.EquipConfig.equipType == 0) {
            demandMater[nowIndex].id = 0;
          } else {
            demandMater[nowIndex].id = firstItem.ConfigId;
          }
        }
      } else {
        if (nowIndex < demandMater.Count) {
          demandMater[nowIndex].itemData = null;
        }
      }

      // Page 0 has no material list to redraw. Page 1 re-renders and recalculates the success
      // rate, and page 2 only re-renders.
      switch (pageIndex) {
        case 0:
          break;
        case 1:
          updateDemandMaterList();
          break;
        case 2:
          equipGemInlayView.m_materialsList.numItems = demandMater.Count;
          break;
      }
    }

    public List<BagItem> setDefaultFillMaterList(int configId)
    {
      // Returns null instead of an empty list when the bag holds none of this config id, matching
      // how empty slots hold null itemData.
      List<BagItem> list = BagModel.Ins.GetBagItemListByConfigId(configId);
      if (list.Count > 0) {
        return list;
      } else {
        return null;
      }
    }

    private void materListRenderer(int index, GObject obj)
    {
      // Upgrade branch: every slot is clickable. Empty slots show either a placeholder or the
      // required item grayed out, and filled slots show the first picked item.
      if (selectType != ComposeSelectType.EquipGem) {
        UI_gemMaterItem materialItem = obj as UI_gemMaterItem;
        UI_ItemPublicFrame item = materialItem.m_item;
        if (index < demandMater.Count) {
          BagMaterData bagMater = demandMater[index];

          if (bagMater.itemData == null) {
            if (bagMater.id == 0) {         //通用conditionType
              //显示问号
              item.m_qualityCon.selectedIndex = 7;
              item.m_isShowAddCon.selectedIndex = 1;
              item.title = "";
              item.m_itemIcon.url = "";
              item.m_isMaxCount.selectedIndex = 0;
              item.m_num.SetVar("num", "").FlushVars();
              // Upgrade slots carry their ConfigSharpCostVO as Param. The hint text is formatted
              // with the required level when that level is positive, otherwise with an empty
              // argument.
              if (bagMater.Param != null && bagMater.Param is ConfigSharpCostVO) {
                ConfigSharpCostVO configSharpCostVO = bagMater.Param as ConfigSharpCostVO;
                if (configSharpCostVO.upgradeCostLevel > 0) {
                  materialItem.title = FGUIUtils.FormatStringByLangID(configSharpCostVO.upgradeCostText, configSharpCostVO.upgradeCostLevel);
                } else {
                  materialItem.title = FGUIUtils.FormatStringByLangID(configSharpCostVO.upgradeCostText, "");
                }
              }
            } else {
              item.m_isShowAddCon.selectedIndex = 1;
              //需要配置
              CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(bagMater.id, 0, 0, bagMater.itemNum);
              setItemData(item, commonConfigItemData);
              item.m_isGrayed.selectedIndex = 1;
              materialItem.title = FGUIUtils.GetItemName(bagMater.id);
            }
          } else {
            item.m_isShowAddCon.selectedIndex = 0;
            if (bagMater.itemData.Count > 0) {
              // Shows the owned count against the required count, using the first picked item's
              // config, bind state and Id.
              CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(bagMater.itemData[0].ConfigId, 0, bagMater.OwnItemNum, bagMater.itemNum, bagMater.itemData[0].Bind);
              commonConfigItemData.Id = bagMater.itemData[0].Id;
              setItemData(item, commonConfigItemData);
              materialItem.title = bagMater.itemData[0].ItemName;
            }

            item.m_isGrayed.selectedIndex = 0;
          }
          item.data = index;
          item.onClick.Add(materListRenderClick);
        }
      } else {
        // Gem branch: slot 0 is the equipment itself and is not clickable, while slot 1 is the gem
        // slot.
        UI_gemMaterItem materialItem = obj as UI_gemMaterItem;
        UI_ItemPublicFrame item = materialItem.m_item;
        if (index < demandMater.Count) {
          BagMaterData bagMater = demandMater[index];
          if (bagMater.itemData == null) {
            if (bagMater.id != 0) {
              CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(bagMater.id, 0, 0, 0, 0, true);
              setItemData(item, commonConfigItemData);
              materialItem.title = FGUIUtils.GetItemName(bagMater.id);
            } else {
              item.m_qualityCon.selectedIndex = 7;
              // Slot 0 never shows the add marker.
              if (index != 0) {
                item.m_isShowAddCon.selectedIndex = 1;
              }
              materialItem.title = "";
              item.m_itemIcon.url = "";
              item.m_isMaxCount.selectedIndex = 0;
              item.m_num.SetVar("num", "").FlushVars();
            }
          } else {
            item.m_isShowAddCon.selectedIndex = 0;
            if (index == 0) {
              // Slot 0 renders from the selected equipment rather than from the slot's item list.
              CommonConfigEquipData commonConfigEquipData = new CommonConfigEquipData(nowSelectBagItem, 1, 0, true);
              setItemData(item, commonConfigEquipData);
              materialItem.title = FGUIUtils.GetItemName(nowSelectBagItem.ConfigId);
            } else {
              CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(bagMater.id, 0, bagMater.OwnItemNum, bagMater.itemNum);
              setItemData(item, commonConfigItemData);
            }

            // Builds the title by appending, for each attribute of the first item, its translated
            // name followed by the value text from BagModel.showAddOrSub.
            if (bagMater.itemData.Count > 0 && bagMater.itemData[0].ItemAttrs.Count > 0) {
              string ss = "";
              foreach (KeyValuePair<int, int> pair in bagMater.itemData[0].ItemAttrs) {
                ss += FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(pair.Key).chinese) + BagModel.Ins.showAddOrSub(pair.Value, true, bagMater.itemData[0]);
              }
              materialItem.title = ss;
            } else {
              if (index != 0) {
                materialItem.title = "";
              }
            }
          }
          // Only gem slots other than 0 get row data and a click handler.
          if (index != 0) {
            obj.data = index;
            obj.onClick.Add(materListRenderClick);
          }
        }
      }
    }

    //中下点击方法
    private void materListRenderClick(EventContext obj)
    {
      int index = (int)obj.sender.data;

      if (index < demandMater.Count) {
        // Remembers which slot was clicked so UpdateView writes the selection back into that slot.
        nowIndex = index;
        BagMaterData bagMater = demandMater[index];
        if (selectType == ComposeSelectType.EquipGem && index != 0) {
          // When every shown hole is filled, gemViewShow placed the last inlaid gem in this slot,
          // so the click only opens that gem's tips.
          if (this.nowSelectBagItem.Jewels.Count == equipGemInlayView.m_gemList.numItems) {
            TipsMgr.Ins.OpenPopup(bagMater.id, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, bagMater.itemData[0]);
            return;
          }
        }
        // Excludes the selected equipment and every item already in another slot from the select
        // window. The clicked slot's own items are not excluded, so they stay selectable. Example:
        // clicking slot 0 while slot 1 holds item 55 screens out the selected Id and 55.
        screenIdList.Clear();
        screenIdList.Add(nowSelectBagItem.Id);
        for (int i = 0; i < demandMater.Count; i++) {
          if (index != i) {
            BagMaterData tmpBagMater = demandMater[i];
            if (tmpBagMater.itemData != null) {
              for (int n = 0; n < tmpBagMater.itemData.Count; n++) {
                screenIdList.Add(tmpBagMater.itemData[n].Id);
              }
            }
          }
        }
        ComposeSelectParam composeSelectParam = ComposeSelectParam.Create(selectType, bagMater.Param, bagMater.id, index, bagMater.itemData, screenIdList);
        Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(composeSelectParam);
      }
    }

    //打造界面**********************************START
    private void updateEdgeIdentifyView()
    {
      // The reward preview uses the first reward entry. The cost entry is a config id and required
      // count, shown next to the bag's owned count.
      CommonConfigItemData commonConfigItemData0 = new CommonConfigItemData().Creation(nowSelectBagItem.EquipConfig.identifyReward[0][0], 0, 0, 0, nowSelectBagItem.Bind, true);
      setItemData(equipEdgeIdentifyView.m_item2.GetChild("item"), commonConfigItemData0);
      CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(nowSelectBagItem.EquipConfig.identifyCostItem[0], 0, (int)BagModel.Ins.GetBagItemCount(nowSelectBagItem.EquipConfig.identifyCostItem[0]), nowSelectBagItem.EquipConfig.identifyCostItem[1], 0, true);
      setItemData(equipEdgeIdentifyView.m_item1.GetChild("item"), commonConfigItemData);
      equipEdgeIdentifyView.m_item1.title = FGUIUtils.GetItemName(nowSelectBagItem.EquipConfig.identifyCostItem[0]);
      equipEdgeIdentifyView.m_item2.title = FGUIUtils.GetItemName(nowSelectBagItem.EquipConfig.identifyReward[0][0]);
      updateMaterialsShow(equipEdgeIdentifyView.m_consumeList, nowSelectBagItem.EquipConfig.identifyCostCurrency);
      // The success value is indexed by the item's Character and divided by 100, so an entry of
      // 7500 displays as 75.
      equipEdgeIdentifyView.m_successRateText.SetVar("num", (nowSelectBagItem.EquipConfig.identifySuccess[nowSelectBagItem.Character] / 100f).ToString()).FlushVars();
    }

    private void smithingButtonClick()
    {
      if (this.nowSelectBagItem == null) {                      //未选中装备
        TipsMgr.Ins.ShowErrorTips(40001);
        return;
      }
      if (nowSelectBagItem.IsEquip == 1) {     //装备穿戴中，请先卸下该装备
        TipsMgr.Ins.ShowErrorTips(40003);
        return;
      }
      if (this.nowSelectBagItem.Jewels.Count > 0) {                      //装备已镶嵌宝石
        TipsMgr.Ins.ShowErrorTips(41005);
        return;
      }
      if (nowSelectBagItem.Character != 0) {
        // A nonzero Character first asks for confirmation, naming it. On confirm it sends the same
        // request as the direct path below.
        TipsMgr.Ins.OpenNoticeConfirmWindow(210003, () =>
        {
          ProxyMgr.Ins.smithingProxy.ReqStrengthen(nowSelectBagItem.EquipConfig.identifyReward[0][0], null, nowSelectBagItem.Id, 2, 2);
        }, null, FGUIUtils.getEquipCharacterName(nowSelectBagItem.Character));
        return;
      }
      ProxyMgr.Ins.smithingProxy.ReqStrengthen(nowSelectBagItem.EquipConfig.identifyReward[0][0], null, nowSelectBagItem.Id, 2, 2);
    }

    private void upgradeViewShow()
    {
      if (nowSelectBagItem != null) {
        // Rebuilds the slots and the exclusion list from scratch for the selected equipment.
        demandMater.Clear();
        screenIdList.Clear();
        screenIdList.Add(nowSelectBagItem.Id);
        ConfigSharpCostVO configSharpCostVO = ConfigSharpCostMgr.Ins.getVO(nowSelectBagItem.EquipConfig.id);
        // Example: upgradeCostNumber 2 with a non-empty upgradeCostSharp gives 3 slots. Slots 0
        // and 1 are generic equipment slots, and slot 2 is the extra item slot.
        int num = configSharpCostVO.upgradeCostNumber + (configSharpCostVO.upgradeCostSharp.Count > 0 ? 1 : 0);                                //进化所消耗需要材料的种类
        List<BagItem> equipLevelItemList = BagModel.Ins.GetBagItemTypeList(configSharpCostVO.CostMergeType, configSharpCostVO.upgradeCostLevel);    //获取该装备进化消耗的装备配置列表

        // Ascending Character, Score and Id, so the lowest ranked candidates are auto-filled
        // first.
        equipLevelItemList.Sort(delegate (BagItem a, BagItem b)
        {
          if (a.Character != b.Character) {
            return a.Character - b.Character;
          } else if (a.Score != b.Score) {
            return a.Score - b.Score; //按评分升序
          } else {
            return a.Id - b.Id;  //按id生升序
          }
        });

        for (int i = 0; i < num; i++) {

          // The extra item slot is always the last index. It needs config id upgradeCostSharp[0]
          // in count upgradeCostSharp[1], and it is prefilled with the lowest ranked unscreened
          // bag item.
          if (configSharpCostVO.upgradeCostSharp.Count > 0 && i == num - 1) {
            List<BagItem> bagItems = BagModel.Ins.GetBagItemListByConfigId(configSharpCostVO.upgradeCostSharp[0]);
            bagItems.Sort(delegate (BagItem a, BagItem b)
            {
              if (a.Character != b.Character) {
                return a.Character - b.Character;
              } else if (a.Score != b.Score) {
                return a.Score - b.Score; //按评分升序
              } else {
                return a.Id - b.Id;  //按id生升序
              }
            });
            bagItems = bagItems.FindAll(x => !screenIdList.Contains(x.Id));
            if (i < demandMater.Count) {
              demandMater[i].setBagMaterData(configSharpCostVO.upgradeCostSharp[0], configSharpCostVO.upgradeCostSharp[1], configSharpCostVO.sharpId, i, bagItems.Count > 0 ? bagItems.GetRange(0, 1) : null, configSharpCostVO);
            } else {
              BagMaterData bagMater = new BagMaterData(configSharpCostVO.upgradeCostSharp[0], configSharpCostVO.upgradeCostSharp[1], configSharpCostVO.sharpId, i, bagItems.Count > 0 ? bagItems.GetRange(0, 1) : null, configSharpCostVO, true);
              demandMater.Add(bagMater);
            }
          } else {
            // Each generic slot takes the first unscreened candidate and adds its Id to
            // screenIdList, so the next slot gets a different item. When candidates run out, later
            // slots stay empty.
            List<BagItem> bagItems = equipLevelItemList.FindAll(x => !screenIdList.Contains(x.Id));
            if (bagItems.Count > 0) {
              screenIdList.Add(bagItems[0].Id);
            }

            if (i < demandMater.Count) {
              BagMaterData bagMater = demandMater[i];
              bagMater.setBagMaterData(0, 1, configSharpCostVO.sharpId, i, bagItems.Count > 0 ? new List<BagItem>() { bagItems[0] } : null, configSharpCostVO);
            } else {
              BagMaterData bagMater = new BagMaterData(0, 1, configSharpCostVO.sharpId, i, bagItems.Count > 0 ? new List<BagItem>() { bagItems[0] } : null, configSharpCostVO, true);
              demandMater.Add(bagMater);
            }
          }
        }
        // Renders the slots and recalculates the success rate before the result preview and
        // currency costs are filled.
        updateDemandMaterList();

        CommonConfigItemData commonConfigItemData = new CommonConfigItemData().Creation(configSharpCostVO.successReward, 0, 0, 0, nowSelectBagItem.Bind, true);
        setItemData(equipUpgradeView.m_equipResultItem.GetChild("item"), commonConfigItemData);
        equipUpgradeView.m_equipResultItem.title = FGUIUtils.GetItemName(configSharpCostVO.successReward);
        updateMaterialsShow(equipUpgradeView.m_consumeList, configSharpCostVO.CostCurrency);
      }
    }

    private void updateDemandMaterList()
    {
      // Resets to 0 first; the text stays at 0 when no generic slot holds an item.
      equipUpgradeView.m_successRateText.SetVar("num", "0").FlushVars();
      if (nowSelectBagItem != null) {
        equipUpgradeView.m_materialsList.numItems = demandMater.Count;
        int character = -1;
        // Takes the highest Character among items in id-0 slots. Example: Characters 1 and 3 pick
        // baseSuccess[3], and an entry of 5000 shows as 50.
        for (int i = 0; i < demandMater.Count; i++) {
          if (demandMater[i].id == 0 && demandMater[i].itemData != null) {
            for (int j = 0; j < demandMater[i].itemData.Count; j++) {
              character = demandMater[i].itemData[j].Character > character ? demandMater[i].itemData[j].Character : character;
            }
          }
        }
        if (character != -1) {
          ConfigSharpCostVO configSharpCostVO = ConfigSharpCostMgr.Ins.getVO(nowSelectBagItem.EquipConfig.id);
          equipUpgradeView.m_successRateText.SetVar("num", (configSharpCostVO.baseSuccess[character] / 100f).ToString()).FlushVars();
        }
      }
    }

    private void upgradeButtonClick()
    {
      if(nowSelectBagItem.IsEquip == 1) {
        TipsMgr.Ins.ShowErrorTips(40003);
        return;
      }

      // Every slot must be filled. Each picked item contributes an [Id, Count] pair to mainMater,
      // which the final request sends.
      if (demandMater.Count > 0) {
        if (mainMater == null) {
          mainMater = new List<List<int>>();
        }
        mainMater.Clear();
        bool isShowTips = false;              //是否显示绑定提示  
        int isShowQualityTips = 0;            //是否显示品质提示 
        bool isHasGem = false;                //是否有宝石
        for (int i = 0; i < demandMater.Count; i++) {
          if (demandMater[i].itemData == null) {
            TipsMgr.Ins.ShowLanguageTips(70499);
            return;
          }
          for (int j = 0; j < demandMater[i].itemData.Count; j++) {
            List<int> materInfo = new List<int>() { demandMater[i].itemData[j].Id, demandMater[i].itemData[j].Count };
            mainMater.Add(materInfo);
            if (demandMater[i].itemData[j].Jewels.Count > 0) {
                isHasGem = true;
            }
            if (demandMater[i].itemData[j].Character > 0) {
              // Keeps the last nonzero Character seen, which step 2 of the confirmation chain
              // names.
              isShowQualityTips = demandMater[i].itemData[j].Character;
            }
            if (nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4) {     //只有未绑定和免日累消道具绑定时，才显示绑定提示  4免日累消   0未绑定
              // Reads the slot's first item when comparing bind states.
              if (demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4) {
                isShowTips = true;
              }
            }
          }
        }
        if (isHasGem) {       //选材料中有宝石
          TipsMgr.Ins.ShowErrorTips(41005);
          return;
        }
        // Starts the confirmation chain at step 0; mainMater stays in the field until the chain
        // sends it.
        loopJudgeTips(0, nowSelectBagItem.Bind, isShowTips, isShowQualityTips);
      } else {
        TipsMgr.Ins.ShowLanguageTips(70499);
      }
    }

    private void loopJudgeTips(int type, int bind = 0, bool isShowTips = false, int isShowQualityTips = 0)
    {
      // Steps run 0 to 3. Each step either opens a confirm window whose OK callback calls the next
      // step, or moves on directly. Closing a confirm without OK ends the chain, since its cancel
      // callback is null.
      switch (type) {
        case 0:
          if (nowSelectBagItem.Bind == 3) {     //是否绑定确认
            TipsMgr.Ins.OpenNoticeConfirmWindow(180009, () =>
            {
              this.loopJudgeTips(1, bind, isShowTips, isShowQualityTips);
            }, null);
          } else {
            this.loopJudgeTips(1, bind, isShowTips, isShowQualityTips);
          }
          break;
        case 1:
          if (isShowTips) {
            TipsMgr.Ins.OpenNoticeConfirmWindow(127000, () =>
            {
              this.loopJudgeTips(2, bind, isShowTips, isShowQualityTips);
            }, null);
          } else {
            this.loopJudgeTips(2, bind, isShowTips, isShowQualityTips);
          }
          break;
        case 2:
          if (isShowQualityTips != 0) {           //装备之魂
            TipsMgr.Ins.OpenNoticeConfirmWindow(210001, () =>
            {
              this.loopJudgeTips(3, bind, isShowTips, isShowQualityTips);
            }, null, FGUIUtils.getEquipCharacterName(isShowQualityTips));
          } else {
            this.loopJudgeTips(3, bind, isShowTips, isShowQualityTips);
          }
          break;
        case 3:
          // Sends the target config from slot 0 together with the material pairs collected in
          // upgradeButtonClick.
          ProxyMgr.Ins.smithingProxy.ReqStrengthen(demandMater[0].equipConfigId, mainMater, nowSelectBagItem.Id, 3, 2);
          break;
      }
    }

    private void AckStrengthenUpdate()    //请求强化结果，更新界面显示
    {
      // Rebuilds the whole view; the selection is kept because updateEquipSort finds
      // nowSelectBagItem by Id.
      resetViewData();
    }
    //打造界面**********************************END

    //镶嵌界面**********************************START
    private void gemViewShow()
    {
      if (nowSelectBagItem != null) {
        // Slot 0 always holds the equipment. Slot 1 holds either the last inlaid gem, when all
        // shown holes are full, or an empty id-0 slot carrying the equipment config as Param.
        demandMater.Clear();
        // Highlights the first empty hole: with 2 gems inlaid, hole index 2 is selected.
        gemViewNowShowIndex = nowSelectBagItem.Jewels.Count;
        if (nowSelectBagItem.EquipConfig.jewel.Count > 0) {
          // The hole count shown is jewel[0].
          equipGemInlayView.m_gemList.numItems = nowSelectBagItem.EquipConfig.jewel[0];
        }

        BagMaterData bagMater = new BagMaterData(nowSelectBagItem.EquipConfig.id, 1, 0, 0, new List<BagItem>() { nowSelectBagItem }, null, true);
        demandMater.Add(bagMater);
        if (nowSelectBagItem.Jewels.Count == equipGemInlayView.m_gemList.numItems) {       //装备宝石槽已满，则不显示可选材料
          BagItem nedItem = nowSelectBagItem.Jewels[nowSelectBagItem.Jewels.Count - 1];
          ConfigJewelVO gemConfig = ConfigJewelMgr.Ins.getVO(nedItem.ConfigId);
          BagMaterData bagMater2 = new BagMaterData(nedItem.ConfigId, 1, 0, 0, new List<BagItem>() { nedItem }, gemConfig, false);
          demandMater.Add(bagMater2);
        } else {
          BagMaterData bagMater2 = new BagMaterData(0, 1, 0, 1, null, nowSelectBagItem.EquipConfig, true);
          demandMater.Add(bagMater2);
        }
        equipGemInlayView.m_materialsList.numItems = demandMater.Count;
        updateGemDisassemblyCon();
      }
    }

    private void updateGemDisassemblyCon()
    {
      if (nowSelectBagItem.Jewels.Count > 0) {
        equipGemInlayView.m_consumeList.visible = true;
        // The disassembly cost is the currency id from GemstoneDisassembly[0,0] with its unit
        // amount times the number of inlaid gems. Example: unit 100 with 3 gems gives 300.
        List<List<int>> currList = new List<List<int>>() { new List<int>() { ConfigAllControlVO.GemstoneDisassembly[0, 0], ConfigAllControlVO.GemstoneDisassembly[0, 1] * nowSelectBagItem.Jewels.Count } };
        updateMaterialsShow(equipGemInlayView.m_consumeList, currList);
      } else {
        equipGemInlayView.m_consumeList.visible = false;
      }
    }

    private void gemListRenderer(int index, GObject obj)
    {
      UI_gemHoleButton gemHole = obj as UI_gemHoleButton;
      // Resets data so a reused hole does not keep a previous gem.
      gemHole.data = null;
      if (index == gemViewNowShowIndex) {
        gemHole.m_isSelectCon.selectedIndex = 1;
      } else {
        gemHole.m_isSelectCon.selectedIndex = 0;
      }

      // Holes below jewel[1] show as inlaid or empty, with inlaid holes coloured by place - 1. Any
      // hole from index jewel[1] on uses state 2.
      if (index < nowSelectBagItem.EquipConfig.jewel[1]) {
        if (index < nowSelectBagItem.Jewels.Count) {        //有宝石
          gemHole.m_isInlay.selectedIndex = 1;        //有宝石
          BagItem bagItem = nowSelectBagItem.Jewels[index];
          gemHole.data = bagItem;
          gemHole.m_isGemColorCon.selectedIndex = bagItem.JewelConfig.place - 1;
        } else {
          gemHole.m_isInlay.selectedIndex = 0;        //无宝石
        }
      } else {                //不显示的宝石槽
        gemHole.m_isInlay.selectedIndex = 2;
      }
      gemHole.onClick.Add(gemListRendererClick);
    }

    private void gemListRendererClick(EventContext obj)
    {
      // Only inlaid holes carry a BagItem, so clicks on empty holes do nothing.
      BagItem bagItem = obj.sender.data as BagItem;
      if (bagItem != null) {
        TipsMgr.Ins.OpenPopup(bagItem.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, bagItem);
      }
    }

    private void equipGemViewRetainButtonClick()
    {
      // Needs a gem in slot 1, and refuses once the inlaid count reaches jewel[0].
      if (demandMater.Count > 1) {
        BagMaterData bagMater = demandMater[1];
        if (bagMater.itemData != null && bagMater.itemData.Count > 0) {
          if (nowSelectBagItem.Jewels.Count >= nowSelectBagItem.EquipConfig.jewel[0]) {
            TipsMgr.Ins.ShowLanguageTips(20133);            //当前镶嵌上限未完全解锁，无法继续镶嵌！
            return;
          }
          ProxyMgr.Ins.smithingProxy.ReqJewelInset(nowSelectBagItem.Id, bagMater.itemData[0].Id, nowSelectBagItem.IsEquip, 0);
        } else {
          TipsMgr.Ins.ShowLanguageTips(70499);
        }
      } else {
        TipsMgr.Ins.ShowLanguageTips(70499);
      }
    }

    private void equipGemViewCancelButtonClick()
    {
      // Sends gem id 0 with final argument 1, without checking the current selection or gem count.
      ProxyMgr.Ins.smithingProxy.ReqJewelInset(nowSelectBagItem.Id, 0, nowSelectBagItem.IsEquip, 1);
    }
    //镶嵌界面**********************************END

    private void bagUpdateMaterials()
    {
      // Refreshes only the cost list for the current page when resources change; the slots stay as
      // they are.
      if (nowSelectBagItem == null) return;
      switch (pageIndex) {
        case 0:
          updateMaterialsShow(equipEdgeIdentifyView.m_consumeList, nowSelectBagItem.EquipConfig.identifyCostCurrency);
          break;
        case 1:
          ConfigEquipUpgradeVO configEquipUpgradeVO = ConfigEquipUpgradeMgr.Ins.getVO(nowSelectBagItem.EquipConfig.id);
          // Page 1 reads its currency from ConfigEquipUpgradeMgr and skips the refresh when no
          // entry exists.
          if (configEquipUpgradeVO != null)
            updateMaterialsShow(equipUpgradeView.m_consumeList, configEquipUpgradeVO.currency);
          break;
        case 2:
          updateGemDisassemblyCon();
          break;
      }
    }

    private void updateMaterialsShow(GList gobject, List<List<int>> list)
    {
      // Each entry is a currency id and an amount, and the title is the coloured count followed by
      // the amount. The renderer is replaced before numItems is set so the new list is rendered.
      // Null entries are left unrendered.
      gobject.itemRenderer = (index, obj) =>
      {
        UI_ResourceButton button = obj as UI_ResourceButton;
        List<int> tmpList = list[index];
        if (tmpList != null) {
          button.icon = FGUIUtils.GetCoinUrl(tmpList[0]);
          button.title = FGUIUtils.GetNumColor(tmpList[1], tmpList[0]) + "/" + tmpList[1];
          // Row data is the currency id for resourceIconClick.
          obj.data = tmpList[0];
          obj.onClick.Add(resourceIconClick);
        }
      };
      gobject.numItems = list.Count;
    }

    //关闭页面按钮
    private void closeButtonClick()
    {
      Singleton<WindowManager>.Instance.Close<EquipEdgeCultivateWindow>();
    }

    public override void OnDestroy()
    {
      base.OnDestroy();
    }

    public override void Close()
    {
      base.Close();
    }

    private UI_EquipEdgeCultivateWindow window;
    private UI_EquipEdgeUpgradeView equipUpgradeView;
    private UI_EquipEdgeGemInlayView equipGemInlayView;
    private UI_EquipEdgeIdentifyView equipEdgeIdentifyView;
    /// <summary>
    /// Rows of the equipment list, in sorted order; indexes stored on rows point into this list.
    /// </summary>
    private List<BagItem> showBagItemList;      //当前显示的装备列表
    /// <summary>
    /// Bag equipment for the current page, grouped by slot; replaced on each tab click.
    /// </summary>
    private Dictionary<EquipPos, List<BagItem>> equipSmithingItemList;   //当前显示的装备类型列表
    /// <summary>
    /// Material slots for the current page in display order. On the gem page, slot 0 is the
    /// equipment and slot 1 is the gem.
    /// </summary>
    private List<BagMaterData> demandMater;
    /// <summary>
    /// Slot index last clicked in a material list, used by UpdateView.
    /// </summary>
    private int nowIndex;
    private ComposeSelectType selectType;
    /// <summary>
    /// [Id, Count] pairs of the chosen upgrade materials, filled just before the confirmation
    /// chain.
    /// </summary>
    private List<List<int>> mainMater;
    private BagItem nowSelectBagItem;           //当前选中的需要别人强化的装备
    /// <summary>
    /// Copied from the page controller; code uses 0 for identify, 1 for upgrade and 2 for gem
    /// inlay.
    /// </summary>
    private int pageIndex;                      //0|1|2 强化|锻造|镶嵌
    private int nowSelecteEquipType;            //装备类型
    private int nowSelectEquipMinTypeIndex;     //当前选择的项
    /// <summary>
    /// Item passed to Show; cleared once its row has been found.
    /// </summary>
    private Item openViewTransferItem;
    private List<int> equipBasicKyeList;        //需要判断的装备W属性
    private int gemViewNowShowIndex;    //当前选中的宝石
    /// <summary>
    /// Ids the select window must not offer; rebuilt on each slot click and on each upgrade slot
    /// fill.
    /// </summary>
    private List<int> screenIdList;             //作为素材的道具id集合
  }
