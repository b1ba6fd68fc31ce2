/*
 * Lets the player pick bag items as material for one of many crafting, upgrade, gem, pet and
 * artifact operations, chosen by the ComposeSelectType carried in a ComposeSelectParam. Show reads
 * that param, stores the matching config object and seeds the selection dictionary m_bagSelects
 * from items picked earlier. refreshBagList then filters the bag into m_bagTargets and sizes the
 * virtual list to the full bag capacity, so the renderer pads the grid with empty cells. Clicks
 * add or remove entries in m_bagSelects, apply per-type rules and refresh the detail panel through
 * selectTargetItemUpdate, which also sets the needed count that updateShowNum displays. Confirm
 * either sends an artifact fusion request, or broadcasts the selection through
 * BagComposeSelect_Update and, for item and pet compound, reserves counts in BagModel before
 * closing.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;
using ILGame;
using UI_Bag;
using UI_Public;

/// <summary>
/// Call order matters: Init wires the list and button callbacks, and Show must receive a
/// ComposeSelectParam as its first argument before any list content or selection logic runs. Most
/// handlers branch on selectType, so every per-type field they read has to be loaded for that same
/// type.
/// </summary>
public class BagComposeSelectWindow : UIBaseViewMode
{
    public override string name
    {
        get
        {
            return "BagComposeSelectWindow";
        }
    }
    /// <summary>
    /// Overwritten in Show only when a ComposeSelectParam arrives; otherwise the value from the
    /// previous opening stays and still drives every branch in the refresh, click and confirm
    /// paths.
    /// </summary>
    ComposeSelectType selectType = ComposeSelectType.ItemCompound;

    public override string Package
    {
        get
        {
            return "UI_Bag";
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Top;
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
            // A fresh list is built on every read, so a caller that changes the returned list does
            // not affect later reads.
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    private UI_BagComposeSelectWindow window;
    private UI_composeSelectShowItemDescView itemDescView;
    private UI_itemDetailsShowItem itemDetailsShowItemTwo;
    private string artifactSuitNameTwo;
    private string artifactSuitAttrTwo;
    private string artifactSuitEquipNameTwo;
    /// <summary>
    /// Of these config fields, only the one matching selectType is assigned in Show. The others
    /// keep whatever an earlier opening left and are not read while a different type is active.
    /// m_configEnemyBaseVO serves both pet reheat types.
    /// </summary>
    private ConfigItemCompoundVO m_configItemCompoundVO;
    private ConfigEquipBuildVO m_configItemForgeVo;
    private ConfigPetReplacementVO m_configPetReplacementVO;
    private ConfigEquipUpgradeVO m_configEquipUpgradeVO;
    private ConfigConciseEntriesVO m_configConciseEntriesVO;
    private ConfigEquipRefiningConsumptionVO m_configEquipRefiningConsumptionVO;
    private ConfigEquipVO m_configEquipVO;
    private ConfigJewelVO m_configJewelVO;
    private ConfigEnemyBaseVO m_configEnemyBaseVO;
    private ConfigSharpCostVO m_ConfigSharpCostVO;

    /// <summary>
    /// Config ids for the GuoQingDrawing type, passed straight to GetBagItemList to build the
    /// candidate list.
    /// </summary>
    private List<int> m_guoqingDrawingList;

    private List<int> selectTargets;
    /// <summary>
    /// Entry i of this list is drawn in list cell i. Cells at or past its Count are drawn as empty
    /// placeholders.
    /// </summary>
    private List<BagItem> m_bagTargets;       //根据规则筛选出来的包裹物品
    /// <summary>
    /// Keyed by BagItem.Id, so one stack can be picked only once. The bag renderer rebuilds cell
    /// highlights from it, and updateShowNum adds up the Count of its values.
    /// </summary>
    private Dictionary<int, BagItem> m_bagSelects = new Dictionary<int, BagItem>();

    private ComposeSelectParam selectParam;
    /// <summary>
    /// Id of the item last shown in the detail panel. resetData sets it back to 0, and
    /// onClickSelectSure reserves compound materials only while it is non-zero.
    /// </summary>
    private int m_selectBagItemid;
    /// <summary>
    /// Number of items the current recipe slot requires. selectTargetItemUpdate sets it per type,
    /// and it appears as the denominator of the counter.
    /// </summary>
    private int m_needCount;
    /// <summary>
    /// Set during refreshBagList when an earlier reservation for selectParam.Id was restored onto
    /// the shown stack; Show clears it.
    /// </summary>
    private bool m_hasSelected;
    /// <summary>
    /// Amount of the earlier reservation put back into the list, capped at the slot's required
    /// count. The same amount is then released from BagModel.
    /// </summary>
    private int m_selectCount;
    /// <summary>
    /// Used only by EquipGemCompound. While true, selecting a gem whose attribute differs from the
    /// others asks for confirmation. It is cleared once that prompt appears, so the prompt shows at
    /// most once per opening.
    /// </summary>
    private bool isPopUp;
    /// <summary>
    /// Item currently shown in the detail panel. The gem hole renderer, the training quality list
    /// and the popups read it, so they depend on selectTargetItemUpdate having run first.
    /// </summary>
    private BagItem clickBagItem;
    private BagItem deliveryBagItem; // 传递物品，目前神器培养用，装备传承用
    private int equipDevelopLevelIndex = 0; // 神器培养的阶数
    /// <summary>
    /// Recomputed from scratch in updateShowNum as the experience total of every selected equipment
    /// item. onClickSelectItem compares it plus the bar value against the bar maximum.
    /// </summary>
    private int equipDevelopAddExpNum = 0; // 神器培养， 一键添加经验的数值

    public override void Init()
    {
        base.Init();

        // Everything below uses this view, so it has to be fetched before the handlers are
        // registered.
        window = getUiWindow<UI_BagComposeSelectWindow>();
        itemDescView = window.m_composeSelectShowItemDescView;
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_bagList.itemRenderer = bagListRenderer;
        window.m_bagList.onClickItem.Add(onClickSelectItem);
        // With a virtual list, cells are reused while scrolling, so bagListRenderer has to set
        // every field on every call. That is why its empty branch clears the icon, count and all
        // the controllers.
        window.m_bagList.SetVirtual();  // GList列表方式,GList切换Data模式
        window.m_selectBtn.onClick.Add(onClickSelectSure);

        // The handlers registered on this detail view (links, gem list, look icon) all act on
        // clickBagItem.
        itemDetailsShowItemTwo = itemDescView.m_targetDes as UI_itemDetailsShowItem;
        itemDetailsShowItemTwo.m_desText.onClickLink.Add(FGUIUtils.ClickLink);
        itemDetailsShowItemTwo.m_gemView.m_gemList.onClick.Add(gemTwoViewClick);
        itemDetailsShowItemTwo.m_gemView.m_gemList.itemRenderer = itemDetailsViewTwoGemItemRenderer;
        itemDetailsShowItemTwo.m_lookIcon.onClick.Add(lookTwoIconClick);
        // 列表
        itemDescView.m_trainQualityItemList.itemRenderer = trainQualityListOneRenderer;
    }

    public override void AddListener()
    {

    }

    public override void RemoveListener()
    {

    }

    /// <summary>
    /// Selection state is reset before the param is read, so a reused window instance does not
    /// carry picks over from an earlier opening. Multiple selection is the default, and some types
    /// switch to single selection below.
    /// </summary>
    public override void Show(params System.Object[] data)
    {
        base.Show(data);
        window.m_selectCtrl.selectedIndex = 0;

        m_hasSelected = false;
        m_selectCount = 0;
        m_bagSelects.Clear();
        isPopUp = false;
        window.m_bagList.selectionMode = ListSelectionMode.Multiple_SingleClick;
        window.m_titleText.text = FGUIUtils.FormatStringByLangID(70962);
        window.m_isShowFoster.selectedIndex = 0;

        // The type and config are loaded, and the list rebuilt, only when the first argument is a
        // ComposeSelectParam. Otherwise the window opens with the reset state and whatever the
        // list already held.
        if (data != null && data[0] is ComposeSelectParam)
        {
            selectParam = data[0] as ComposeSelectParam;
            selectType = selectParam.SelectType;

            // Each branch casts Param with 'as', giving null when the caller passes another type.
            // Later steps read the field for the current type, so callers must pass the matching
            // config class.
            if (selectType == ComposeSelectType.ItemCompound)
            {
                m_configItemCompoundVO = selectParam.Param as ConfigItemCompoundVO;
            }
            else if (selectType == ComposeSelectType.EquipBuild)
            {
                m_configItemForgeVo = selectParam.Param as ConfigEquipBuildVO;
            }
            else if (selectType == ComposeSelectType.EquipUpgrade)
            {
                m_configEquipUpgradeVO = selectParam.Param as ConfigEquipUpgradeVO;
            }
            else if (selectType == ComposeSelectType.EquipConciseEntries)
            {
                m_configConciseEntriesVO = selectParam.Param as ConfigConciseEntriesVO;
            }
            else if (selectType == ComposeSelectType.EquipGem)
            {
                m_configEquipVO = selectParam.Param as ConfigEquipVO;
                // Single selection matches the required count of 1 that selectTargetItemUpdate
                // sets for gem inlay.
                window.m_bagList.selectionMode = ListSelectionMode.Single;
            }
            else if (selectType == ComposeSelectType.EquipReset)
            {
                m_configEquipRefiningConsumptionVO = selectParam.Param as ConfigEquipRefiningConsumptionVO;
            }
            else if (selectType == ComposeSelectType.EquipGemCompound)
            {
                m_configJewelVO = selectParam.Param as ConfigJewelVO;
                // Turns on the one-time mixed-attribute confirmation in onClickSelectItem and
                // replaces the default title.
                isPopUp = true;
                window.m_titleText.text = FGUIUtils.FormatStringByLangID(70963);
            }
            else if (selectType == ComposeSelectType.PetCompound)
            {
                m_configPetReplacementVO = selectParam.Param as ConfigPetReplacementVO;
            }
            else if (selectType == ComposeSelectType.PetReheat)
            {
                m_configEnemyBaseVO = selectParam.Param as ConfigEnemyBaseVO;
            }
            else if (selectType == ComposeSelectType.PetReheatOperate)
            {
                m_configEnemyBaseVO = selectParam.Param as ConfigEnemyBaseVO;
            }
            else if (selectType == ComposeSelectType.GuoQingDrawing)
            {
                m_guoqingDrawingList = selectParam.Param as List<int>;
                window.m_bagList.selectionMode = ListSelectionMode.Single;
            }
            else if (selectType == ComposeSelectType.EquipEdgeUpgrade)
            {//刃石配方
                window.m_bagList.selectionMode = ListSelectionMode.Single;
                m_ConfigSharpCostVO = selectParam.Param as ConfigSharpCostVO;
                // Id 0 selects the merge mode: candidates come from CostMergeType and
                // upgradeCostLevel, and the title uses chooseMergeText. A non-zero Id lists items
                // with that config id, and the title uses chooseSharpText with upgradeCostSharp[1]
                // and the item name. When upgradeCostLevel is 0, the title gets an empty string
                // instead of "0".
                if (selectParam.Id == 0)
                {
                    string sellStr = m_ConfigSharpCostVO.upgradeCostLevel > 0 ? m_ConfigSharpCostVO.upgradeCostLevel.ToString() : "";
                    window.m_titleText.text = FGUIUtils.FormatStringByLangID(m_ConfigSharpCostVO.chooseMergeText, 1, sellStr);
                }
                else
                {
                    window.m_titleText.text = FGUIUtils.FormatStringByLangID(m_ConfigSharpCostVO.chooseSharpText, m_ConfigSharpCostVO.upgradeCostSharp[1],
                        FGUIUtils.GetItemName(selectParam.Id));
                }
            }
            else if (selectType == ComposeSelectType.EquipArtifactDevelop)
            {
                deliveryBagItem = selectParam.Param as BagItem;
                // OtherParam carries the boxed training stage index. When it is absent, index 0 is
                // used.
                equipDevelopLevelIndex = selectParam.OtherParam != null ? (int)selectParam.OtherParam : 0;
                window.m_isShowFoster.selectedIndex = 1;
                // The bar maximum comes from the grow config for this stage. If no config exists,
                // the bar keeps its previous maximum.
                ConfigMythologyGrowVO growVO = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(equipDevelopLevelIndex);
                if (growVO != null)
                {
                    window.m_developBar.max = growVO.growCost;
                }
                // The progress list is zero-based while stages start at 1, so stage 3 reads
                // MythologyTrainProgress[2]. Stage 0 shows an empty bar.
                window.m_developBar.value = equipDevelopLevelIndex > 0 ? deliveryBagItem.MythologyTrainProgress[equipDevelopLevelIndex - 1] : 0;
            }
            else if (selectType == ComposeSelectType.EquipInheritEntry)
            {
                deliveryBagItem = selectParam.Param as BagItem;
                window.m_bagList.selectionMode = ListSelectionMode.Single;
            }
            else if (selectType == ComposeSelectType.ArtifactAssimilate)
            {
                deliveryBagItem = selectParam.Param as BagItem;
            }


            // Items picked earlier are put back into the dictionary so the renderer marks them
            // selected. Dictionary.Add throws on a repeated Id, so this list must hold distinct
            // ids.
            if (selectParam.Bagitem != null)
            {
                for (int i = 0; i < selectParam.Bagitem.Count; i++)
                {
                    m_bagSelects.Add(selectParam.Bagitem[i].Id, selectParam.Bagitem[i]);
                }
            }

            // The list's own selection is cleared and rebuilt only from m_bagSelects when the
            // cells are rendered.
            window.m_bagList.ClearSelection();
            window.m_bagList.ScrollToView(0);
            refreshBagList();
        }
    }

    /// <summary>
    /// Builds m_bagTargets for the current type. Every branch sets numItems to the full bag
    /// capacity, so the grid always shows that many cells and the renderer pads past the targets.
    /// The tail step then decides which item the detail panel shows.
    /// </summary>
    private void refreshBagList()
    {
        if (selectType == ComposeSelectType.ItemCompound ||
            selectType == ComposeSelectType.PetCompound)
        {
            // Index chooses which material slot of the recipe is being filled.
            int index = selectParam.Index;

            List<int> matList = selectType == ComposeSelectType.ItemCompound ?
                m_configItemCompoundVO.getItemMatList(index) : m_configPetReplacementVO.getItemMatList(index);

            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemsDiff(matList, ComposeSelectType.Nil);

            int selectId = selectParam.Id;
            bool isNew = false;
            int selectSameCount;
            BagItem targetItem;
            BagItem tempItem = null;

            // A positive Id means this slot already held a choice. Its reservation recorded in
            // BagModel is released, and the amount is put back onto the listed stack so the player
            // can pick again.
            if (selectId > 0)
            {

                // The category of the first material decides the path, so matList must not be
                // empty. For pet equipment, items reserved by any slot are hidden, except the one
                // already chosen for this slot, and its whole reservation is released.
                if (FGUIUtils.ParseItemCategory(matList[0]) == ConfigCategoryVO.petEquip)
                {
                    m_bagTargets = m_bagTargets.FindAll(delegate (BagItem a)
                    {
                        return HotSingleton<BagModel>.Ins.GetComposeSelectCount(a.Id) <= 0 || a.Id == selectId;
                    });

                    m_selectCount = HotSingleton<BagModel>.Ins.GetComposeSelectCount(selectId);
                    HotSingleton<BagModel>.Ins.DelComposeSelectId(selectId, m_selectCount);
                }
                else
                {
                    if (selectType == ComposeSelectType.ItemCompound)
                    {
                        selectSameCount = m_configItemCompoundVO.getItemMatCount(selectParam.Index);
                    }
                    else
                    {
                        selectSameCount = m_configPetReplacementVO.getItemMatCount(selectParam.Index);
                    }

                    targetItem = m_bagTargets.Find(delegate (BagItem a)
                    {
                        return a.Id == selectId;
                    });

                    if (targetItem != null)
                    {
                        // Worked example: 5 reserved and 3 required gives m_selectCount 3, so a
                        // stack of 10 is shown as 13, and 3 is released from BagModel below.
                        m_selectCount = HotSingleton<BagModel>.Ins.GetComposeSelectCount(selectId);
                        m_selectCount = m_selectCount > selectSameCount ? selectSameCount : m_selectCount;

                        targetItem.UpdateCount(targetItem.Count + m_selectCount);
                        m_hasSelected = true;
                    }
                    else
                    {
                        // When the chosen item is not in the filtered list, a new BagItem is built
                        // from the bag entry. It carries only the restored count and is appended
                        // so the earlier choice stays visible.
                        targetItem = HotSingleton<BagModel>.Ins.GetBagItemById(selectId);
                        if (targetItem != null)
                        {
                            isNew = true;
                            m_selectCount = HotSingleton<BagModel>.Ins.GetComposeSelectCount(selectId);
                            // Same minimum as the other branch, written the other way round: the
                            // restored count never exceeds the slot's requirement.
                            m_selectCount = selectSameCount > m_selectCount ? m_selectCount : selectSameCount;

                            tempItem = new BagItem();
                            tempItem.UpdateSelectItem(targetItem);
                            tempItem.UpdateCount(m_selectCount);
                            m_hasSelected = true;
                        }
                    }

                    if (isNew)
                    {
                        m_bagTargets.Add(tempItem);
                    }

                    if (m_hasSelected)
                    {
                        // Releases exactly the amount that was put back into the list, not the
                        // whole reservation.
                        HotSingleton<BagModel>.Ins.DelComposeSelectId(selectId, m_selectCount);
                    }
                }

            }
            else
            {
                // With no earlier choice, pet equipment already reserved by another slot is left
                // out entirely.
                if(FGUIUtils.ParseItemCategory(matList[0]) == ConfigCategoryVO.petEquip)
                {
                    m_bagTargets = m_bagTargets.FindAll(delegate (BagItem a)
                    {
                        return HotSingleton<BagModel>.Ins.GetComposeSelectCount(a.Id) <= 0;
                    });
                }
            }

            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipBuild)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(selectParam.Id);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipUpgrade)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(selectParam.Id);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipConciseEntries)
        {        
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(selectParam.Id);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipGem)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagGemList(m_configEquipVO.jewelEquipmentType);
            // Gems are listed by descending ConfigId.
            m_bagTargets.Sort((a, b) => { return b.ConfigId.CompareTo(a.ConfigId); });
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipReset)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(selectParam.Id);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipGemCompound)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemList(HotSingleton<ConfigJewelMgr>.Ins.getUsableGemList(m_configJewelVO.place, m_configJewelVO.level));
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.PetReheat)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(selectParam.Id);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.PetReheatOperate)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(selectParam.Id);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.GuoQingDrawing)
        {
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemList(m_guoqingDrawingList);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipEdgeUpgrade)
        { 
            if (selectParam.Id != 0)
            {
                // Any candidate whose Id is in screenIdList is dropped, so screenIdList must be
                // non-null in both modes.
                List<BagItem> bagItems = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(selectParam.Id, -1, true);
                m_bagTargets = bagItems.FindAll(x => !selectParam.screenIdList.Contains(x.Id));
            }
            else
            {
                List<BagItem> bagItems = HotSingleton<BagModel>.Ins.GetBagItemTypeList(m_ConfigSharpCostVO.CostMergeType, m_ConfigSharpCostVO.upgradeCostLevel);
                m_bagTargets = bagItems.FindAll(x => !selectParam.screenIdList.Contains(x.Id));
            }
            // Sorts ascending by Character, then Score, then Id. For example, Character 2 against
            // 3 returns a negative value, so the Character 2 item comes first.
            m_bagTargets.Sort((a, b) => {
                if (a.Character != b.Character)
                        return a.Character - b.Character;
                if (a.Score != b.Score)
                        return a.Score - b.Score;

                        return a.Id - b.Id;
            });


            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipArtifactDevelop)
        {// 神器培养， 添加神器经验
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemPlaceApparelList(deliveryBagItem.EquipConfig.placeApparel, 0, -1);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.EquipInheritEntry)
        {//装备传承
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemPlaceApparelList(deliveryBagItem.EquipConfig.placeApparel, 1, -1);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }
        else if (selectType == ComposeSelectType.ArtifactAssimilate)
        {
            // Without upgrade materials the filter value stays -1. Otherwise the first material
            // entry is passed as the filter.
            int transformType = -1;
            if (deliveryBagItem.UpgradeMaterials.Count > 0)
            {
                transformType = deliveryBagItem.UpgradeMaterials[0];
            }
            m_bagTargets = HotSingleton<BagModel>.Ins.GetBagItemPlaceApparelList(deliveryBagItem.Config.mythologyTab, 2, transformType);
            window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        }


        // If the first cell is selected or picks already exist, and the param brought earlier
        // picks, the first earlier pick fills the detail panel. Otherwise the first cell's click
        // handlers are invoked as if it had been tapped.
        if (window.m_bagList.numItems > 0)
        {
            if ((window.m_bagList.GetChildAt(0) as GButton).selected || m_bagSelects.Count > 0)
            {
                if (selectParam != null && selectParam.Bagitem.Count > 0)
                {
                    window.m_selectCtrl.selectedIndex = 1;
                    selectTargetItemUpdate(selectParam.Bagitem[0]);
                    updateShowNum();
                }
            }
            else
            {
                window.m_bagList.GetChildAt(0).onClick.Call();
            }
        }

        // The final controller state depends only on whether any candidate exists, overriding the
        // values set above.
        window.m_selectCtrl.selectedIndex = m_bagTargets.Count > 0 ? 1 : 0;
    }

    /// <summary>
    /// Cells with index below m_bagTargets.Count get a BagItem as data. Placeholder cells get their
    /// int index instead, which onClickSelectItem treats as an empty cell.
    /// </summary>
    private void bagListRenderer(int index, GObject cell)
    {
        UI_ItemPublicFrame item = cell as UI_ItemPublicFrame;
        item.m_selectFrame.visible = true;
        if (m_bagTargets.Count > index)
        {
            item.data = m_bagTargets[index];
            item.m_isSelectCon.selectedIndex = 1;
            item.m_qualityCon.selectedIndex = m_bagTargets[index].ItemQuality;
            FGUIUtils.ShowItemIcon(item.m_itemIcon, m_bagTargets[index].Icon);
            item.m_bindCtrl.selectedIndex = m_bagTargets[index].Bind;
            item.m_num.text = m_bagTargets[index].Count.ToString();
            item.m_artifacLevelCon.selectedIndex = m_bagTargets[index].GetArtifactLevel;
            //当前是否选中
            if (m_bagSelects.ContainsKey(m_bagTargets[index].Id))
            {
                item.selected = true;
            }
            else
            {
                item.selected = false;
            }

            // 是不是超凡装备
            FGUIUtils.TryShowEquipMagicIcon(item, m_bagTargets[index]);
        }
        else
        {
            item.data = index;
            item.m_itemIcon.icon = "";
            item.m_qualityCon.selectedIndex = 7;
            item.m_num.text = "";
            item.m_bindCtrl.selectedIndex = 0;
            item.m_isSelectCon.selectedIndex = 0;
            item.m_magicCtrl.selectedIndex = 0; // 是不是超凡装备
            item.m_artifacLevelCon.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Fills the detail panel for one item and makes it the current clickBagItem. It then
    /// recomputes m_needCount for the active type, refreshes the counter and records the item id
    /// for the confirm step.
    /// </summary>
    private void selectTargetItemUpdate(BagItem item)
    {
        clickBagItem = item;
        setItemData(itemDescView.m_selectTargetIcon, item);
        itemDescView.m_targetName.text = item.ItemName;
        itemDescView.m_targetText.text = item.Description;

        // 基础信息
        itemDetailsShowItemTwo.m_desText.text = HotSingleton<BagModel>.Ins.setAttriBasicsDesc((Item)item);

        // 装备特有
        itemDescView.m_isTreasureCon.selectedIndex = 0;
        // The equipment-only controls and texts are reset first, so a plain item never shows data
        // left from an equipment item shown earlier.
        itemDescView.m_isShowPecuCon.selectedIndex = 0;
        itemDescView.m_isShowScore.selectedIndex = 0;
        itemDescView.m_isShowPecuCon.selectedIndex = 0;
        itemDetailsShowItemTwo.m_isShowGem.selectedIndex = 0;
        itemDetailsShowItemTwo.m_isShowSuitCon.selectedIndex = 0;
        itemDetailsShowItemTwo.m_createName.text = "";
        itemDetailsShowItemTwo.m_suitText.text = "";
        // 设置物品品质
        FGUIUtils.SetPublicItem(itemDescView.m_selectTargetIcon as UI_PublicItem, item, "");
        if (item.isEquipItem())
        {
            artifactSuitNameTwo = "";
            artifactSuitAttrTwo = "";
            artifactSuitEquipNameTwo = "";
            // Artifacts hide the peculiarity block (index 0), while other equipment shows it
            // (index 1).
            itemDescView.m_isShowPecuCon.selectedIndex = item.EquipConfig.equipType == (int)ConfigEquipVOEquipmentType.Artifact ? 0 : 1;
            // 装备评分
            itemDescView.m_scoreText.SetVar("num", item.Score.ToString()).FlushVars();
            // Index 1 is used for non-Treasure equipment and index 2 for Treasure. Only index 2
            // shows the training progress and suit block below.
            itemDescView.m_isShowScore.selectedIndex = item.EquipConfig.equipType != (int)ConfigEquipVOEquipmentType.Treasure ? 1 : 2;
            ConfigMythologyGrowVO growVO = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(item.EquipConfig.level);
            if (growVO != null && itemDescView.m_isShowScore.selectedIndex == 2)
            {
                itemDescView.m_trainPro.max = growVO.growCost;
                // Reads progress at level - 1, so the level has to be at least 1. Example:
                // progress 150 against growCost 600 gives the title 25%. The quality list gets one
                // cell fewer than the progress list has entries.
                itemDescView.m_trainPro.value = item.MythologyTrainProgress[item.EquipConfig.level - 1];
                itemDescView.m_trainPro.titleText = string.Format("{0}%", (int)((float)item.MythologyTrainProgress[item.EquipConfig.level - 1] / (float)growVO.growCost * 100));
                itemDescView.m_trainQualityItemList.numItems = item.MythologyTrainProgress.Count - 1;
                updateEquipArtifactSuitTwo();
                itemDetailsShowItemTwo.m_createName.text = string.Format("{0}{1}", FGUIUtils.GetStringByLangID(72957), item.CreateName);
            }
            if (item.EquipConfig.equipType == (int)ConfigEquipVOEquipmentType.Treasure)
            {
                itemDescView.m_isTreasureCon.selectedIndex = 6;
            }
            else
            {
                itemDescView.m_isTreasureCon.selectedIndex = item.Character;
            }

            itemDescView.m_peculiarityText.SetVar("name", FGUIUtils.FormatStringByLangID(item.EquipConfig.Description, item.FeatureArg)).FlushVars();
            // 装备基础信息
            string desText = HotSingleton<BagModel>.Ins.setAttriBasicsDesc((Item)item);
            itemDetailsShowItemTwo.m_desText.text = desText;
            // 装备宝石
            itemDetailsShowItemTwo.m_isShowGem.selectedIndex = 1;
            // jewel[0] sets how many hole cells are drawn, while the renderer uses jewel[1] to
            // tell open holes from closed ones. Each gem attribute line is padded to 40 bytes and
            // followed by the gem level. A newline follows each attribute line except for the last
            // gem's lines.
            if (item.EquipConfig.jewel.Count > 0)
            {
                itemDetailsShowItemTwo.m_gemView.m_gemList.numItems = item.EquipConfig.jewel[0];
                string gemText = "";
                for (int j = 0; j < item.Jewels.Count; j++)
                {
                    BagItem j_item = item.Jewels[j];
                    string huanhang = j == item.Jewels.Count - 1 ? "" : "\n";
                    foreach (KeyValuePair<int, int> attrItem in j_item.ItemAttrs)
                    {
                        gemText += Utils.PadRightByByteLength(
                            FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attrItem.Key).chinese)
                                + HotSingleton<BagModel>.Ins.showAddOrSub(attrItem.Value, false, j_item), 40)
                            + FGUIUtils.FormatStringByLangID(520334, j_item.JewelConfig.level) +
                            huanhang;
                    };
                }

                itemDetailsShowItemTwo.m_gemAttriText.text = gemText;
            }
            else
            {
                itemDetailsShowItemTwo.m_gemView.m_gemList.numItems = 0;
                itemDetailsShowItemTwo.m_gemAttriText.text = "";
            }
        }

        // The detail view height is capped at 260 when no score row is shown and at 206 when it
        // is. Example: 300 with a score becomes 206, while 180 stays unchanged.
        if (itemDescView.m_isShowScore.selectedIndex == 0)
        {
            itemDetailsShowItemTwo.height = itemDetailsShowItemTwo.height > 260 ? 260 : itemDetailsShowItemTwo.height;
        }
        else
        {
            itemDetailsShowItemTwo.height = itemDetailsShowItemTwo.height > 206 ? 206 : itemDetailsShowItemTwo.height;
        }


        // Required count per type. EquipUpgrade and EquipReset read slot Index - 1 (Index 1 maps
        // to slot 0), while the other recipe types use Index directly.
        if (selectType == ComposeSelectType.ItemCompound)
        {
            int index = selectParam.Index;
            m_needCount = m_configItemCompoundVO.getItemMatCount(index);
        }
        else if (selectType == ComposeSelectType.EquipBuild)
        {
            int index = selectParam.Index;
            m_needCount = m_configItemForgeVo.getItemMatCount(index);
        }
        else if (selectType == ComposeSelectType.EquipUpgrade)
        {
            int index = selectParam.Index - 1;
            m_needCount = m_configEquipUpgradeVO.getItemMatCount(index);
        }
        else if (selectType == ComposeSelectType.EquipConciseEntries)
        {
            m_needCount = m_configConciseEntriesVO.getItemMatCount();
        }
        else if (selectType == ComposeSelectType.EquipGem)
        {
            m_needCount = 1;
        }
        else if (selectType == ComposeSelectType.EquipReset)
        {
            int index = selectParam.Index - 1;
            m_needCount = m_configEquipRefiningConsumptionVO.getItemMatCount(index);
        }
        else if (selectType == ComposeSelectType.EquipGemCompound)
        {
            m_needCount = m_configJewelVO.jewel;
        }
        else if (selectType == ComposeSelectType.PetReheat)
        {
            int index = selectParam.Index;
            m_needCount = m_configEnemyBaseVO.getItemMatCount(index);
        }
        else if (selectType == ComposeSelectType.PetReheatOperate)
        {
            int index = selectParam.Index;
            m_needCount = m_configEnemyBaseVO.getItemOperateCount(index);
        }
        else if (selectType == ComposeSelectType.GuoQingDrawing)
        {
            m_needCount = 1;
        }
        else if (selectType == ComposeSelectType.EquipEdgeUpgrade)
        {
            //非强化石
            if (selectParam.Id != 0)
            {
                m_needCount = 1;
            }
            else
            {
                m_needCount = m_ConfigSharpCostVO.upgradeCostNumber;
            }
        }
        else if (selectType == ComposeSelectType.EquipArtifactDevelop)
        {
            m_needCount = 1;
        }
        else if (selectType == ComposeSelectType.EquipInheritEntry)
        {
            m_needCount = 1;
        }
        else if (selectType == ComposeSelectType.ArtifactAssimilate)
        {
            m_needCount = 1;
        }

        // PetCompound is handled in a separate if after the chain, so it still gets its count from
        // the pet replacement config.
        if (selectType == ComposeSelectType.PetCompound)
        {
            int index = selectParam.Index;
            m_needCount = m_configPetReplacementVO.getItemMatCount(index);
        }
        
        updateShowNum();

        // Recorded last. onClickSelectSure reserves materials only while this id is non-zero.
        m_selectBagItemid = item.Id;
    }

    /// <summary>
    /// item.selected is read as the cell's state after the click, so the handler undoes a rejected
    /// pick by setting it back to false.
    /// </summary>
    private void onClickSelectItem(EventContext context)
    {
        UI_ItemPublicFrame item = context.data as UI_ItemPublicFrame;
        if (window.m_bagList.selectionMode == ListSelectionMode.Single)
        {
            // In single selection mode, the previous pick is forgotten before the new click is
            // handled.
            m_bagSelects.Clear();
        }

        if ((item.data as BagItem) != null)
        {

            BagItem bagItem = item.data as BagItem;

            //元素合成宝石弹窗提示
            if (selectType == ComposeSelectType.EquipGemCompound && isPopUp)
            {
                // tempKey holds the last attribute key seen, with 0 meaning none yet. Any later
                // key that differs sets hasDifferent. Example: the clicked gem has key 5 and a
                // selected gem has key 7, so the prompt is needed.
                bool hasDifferent = false;
                int tempKey = 0;
                if (bagItem.ItemAttrs != null && bagItem.ItemAttrs.Count > 0)
                {
                    foreach (var v in bagItem.ItemAttrs)
                    {
                        if (tempKey != 0 && tempKey != v.Key)
                        {
                            hasDifferent = true;
                            break;
                        }
                        tempKey = v.Key;
                    }
                }

                foreach(var v in m_bagSelects)
                {
                    if (v.Value.ItemAttrs != null && v.Value.ItemAttrs.Count > 0)
                    {
                        foreach (var att in v.Value.ItemAttrs)
                        {
                            if (tempKey != 0 && tempKey != att.Key)
                            {
                                hasDifferent = true;
                                break;
                            }
                            tempKey = att.Key;
                        }
                    }
                }

                // Applies only when selecting. Confirming adds the gem and refreshes the counter.
                // Cancelling deselects it, unless setting 180031 is stored in tipsShowSettingDic.
                // The early return skips the normal path, and clearing isPopUp lets later
                // mismatches pass without a prompt.
                if (hasDifferent && item.selected)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180031, delegate ()
                    {
                        if (item.selected)
                        {
                            window.m_selectCtrl.selectedIndex = 1;
                            selectTargetItemUpdate(bagItem);
                            m_bagSelects[bagItem.Id] = bagItem;
                        }
                        updateShowNum();
                    }, delegate () {
                        if (!HotSingleton<SettingModel>.Ins.tipsShowSettingDic.ContainsKey(180031))
                        {
                            item.selected = false;
                        }
                    });
                    isPopUp = false;
                    return;
                }
            }

            if(selectType == ComposeSelectType.ArtifactAssimilate)
            {
                // The required level comes from UpgradeMaterials[0], and the existing count from
                // [1], when at least two entries exist. Otherwise it is the first non-zero
                // EquipConfig.level among current picks. A value of 0 means no constraint yet, so
                // the first pick is accepted freely.
                int transformType = 0;
                int level = 0;
                if (deliveryBagItem.UpgradeMaterials.Count > 1)
                {
                    transformType = deliveryBagItem.UpgradeMaterials[0];
                    level = deliveryBagItem.UpgradeMaterials[1];
                } else
                {
                    foreach (var v in m_bagSelects)
                    {
                        if (v.Value.EquipConfig.level != 0)
                        {
                            transformType = v.Value.EquipConfig.level;
                            break;
                        }
                    }
                }

                if(transformType == 0)
                {
                    if (item.selected)
                    {
                        window.m_selectCtrl.selectedIndex = 1;
                        selectTargetItemUpdate(bagItem);
                        m_bagSelects[bagItem.Id] = bagItem;
                        updateShowNum();
                        return;
                    }
                } else
                {
                    if (item.selected)
                    {
                        // A pick whose level differs from the required one is undone with a tip.
                        if(bagItem.EquipConfig.level != transformType)
                        {
                            item.selected = false;
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72984);
                            return;
                        }

                        // Existing count plus current picks plus this one must not exceed
                        // mythologyEquipRankUpNum. Example: existing 2, one picked, cap 3 gives 2
                        // + 1 + 1 = 4, which is rejected.
                        if(level + m_bagSelects.Count + 1> ConfigAllControlVO.mythologyEquipRankUpNum)
                        {
                            item.selected = false;
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72983);
                            return;
                        }

                        window.m_selectCtrl.selectedIndex = 1;
                        selectTargetItemUpdate(bagItem);
                        m_bagSelects[bagItem.Id] = bagItem;
                        updateShowNum();
                        return;

                    }
                }

            }

            // Deselections for ArtifactAssimilate, and every other type, reach this generic add or
            // remove path.
            if (item.selected)
            {
                if (selectType == ComposeSelectType.EquipArtifactDevelop)
                {
                    // The check uses the experience total before this item is added. Example: bar
                    // value 400 plus 200 already selected against a maximum of 600 gives 600, so
                    // any further pick is refused.
                    if (equipDevelopAddExpNum + window.m_developBar.value >= window.m_developBar.max)
                    {
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72952);
                        item.selected = false;
                        return;
                    }
                }

                window.m_selectCtrl.selectedIndex = 1;
                selectTargetItemUpdate(bagItem);
                m_bagSelects[bagItem.Id] = bagItem;
            }
            else
            {
                // After removal, if picks remain, the entry enumerated last in the dictionary is
                // shown in the detail panel. The counter counts up to Count to find it.
                m_bagSelects.Remove(bagItem.Id);
                if (m_bagSelects.Count <= 0)
                {
                    window.m_selectCtrl.selectedIndex = 0;
                }
                else
                {
                    int temp = 0;
                    foreach (var v in m_bagSelects)
                    {
                        temp++;
                        if (temp >= m_bagSelects.Count)
                        {
                            window.m_selectCtrl.selectedIndex = 1;
                            selectTargetItemUpdate(v.Value);
                            break;
                        }
                    }
                }
            }

            updateShowNum();
        }
        else
        {
            // A placeholder cell cannot be picked, so its selection is undone and the recorded id
            // cleared.
            item.selected = false;
            resetData();
        }
    }

    private void resetData()
    {
        m_selectBagItemid = 0;
        return;
    }

    /// <summary>
    /// ArtifactAssimilate sends its own fusion request. All other types broadcast the picks,
    /// optionally reserve counts, and close.
    /// </summary>
    private void onClickSelectSure()
    {
        //神器融合升级特殊处理
        if(selectType == ComposeSelectType.ArtifactAssimilate)
        {
            if (m_bagSelects.Count <= 0)
            {
                Singleton<WindowManager>.Instance.Close<BagComposeSelectWindow>();
                return;
            }
            // With no upgrade materials yet, a confirmation showing the first pick's level runs
            // first, and the request is sent only from its callback. Otherwise the request goes
            // out immediately.
            if (deliveryBagItem.UpgradeMaterials.Count <= 0)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(214004, delegate(){
                    HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyFusionUpgrade(deliveryBagItem.Id, 
                        (from item in m_bagSelects.Values select item.Id).ToList());
                    Singleton<WindowManager>.Instance.Close<BagComposeSelectWindow>();
                },null, m_bagSelects.Values.ToList()[0].EquipConfig.level);
            } else
            {
                HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyFusionUpgrade(deliveryBagItem.Id, (from item in m_bagSelects.Values select item.Id).ToList());
                Singleton<WindowManager>.Instance.Close<BagComposeSelectWindow>();
            }
            
            return;
        }
        // Listeners get the picks before the window closes, so they see the list even when nothing
        // is reserved.
        BrinoVex.EventID.BagComposeSelect_Update.gameEventNotifyAll<List<BagItem>>(m_bagSelects.Values.ToList());
        if (selectType == ComposeSelectType.ItemCompound ||
            selectType == ComposeSelectType.PetCompound)
        {
            if (m_selectBagItemid != 0)
            {
                // Reserves at most the required amount, taking each stack in enumeration order.
                // Example: need 5 with stacks of 3 and 4 gives remain 5, so the first stack
                // reserves 3 and the second 2. refreshBagList reads these reservations back when
                // the slot is reopened.
                int temp = updateShowNum();
                int remain = temp > m_needCount ? m_needCount : temp;
                foreach (var v in m_bagSelects)
                {
                    if (remain <= 0)
                    {
                        break;
                    }
                    int reserve = v.Value.Count > remain ? remain : v.Value.Count;
                    HotSingleton<BagModel>.Ins.SetComposeSelectItem(v.Key, reserve);
                    remain -= reserve;
                }
            }
        }

        Singleton<WindowManager>.Instance.Close<BagComposeSelectWindow>();
    }

    /// <summary>
    /// Adds up the counts of all picks for the counter and returns the total. For artifact training
    /// it also rebuilds equipDevelopAddExpNum from each equipment pick's rank and level. Example:
    /// 150 experience against growCost 600 shows 25%, with integer division.
    /// </summary>
    private int updateShowNum()
    {
        int num = 0;
        foreach (var v in m_bagSelects)
        {
            num += v.Value.Count;
        }

        if (selectType == ComposeSelectType.EquipArtifactDevelop)
        {
            equipDevelopAddExpNum = 0;
            // 更新神器阶级的经验
            foreach (var v in m_bagSelects)
            {
                if (v.Value.isEquipItem())
                {
                    ConfigMythologyExpVO growExpVO = HotSingleton<ConfigMythologyExpMgr>.Ins.getVOByRankAndLevel(v.Value.EquipConfig.tab, v.Value.Character, v.Value.EquipConfig.level);
                    if (growExpVO != null)
                    {
                        equipDevelopAddExpNum += growExpVO.Exp;
                    }
                }
            }
            ConfigMythologyGrowVO growVO = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(equipDevelopLevelIndex);
            if (growVO != null)
            {
                window.m_oneAddDevelopBarText.SetVar("num", string.Format("{0}%", equipDevelopAddExpNum  * 100 / growVO.growCost)).FlushVars();
            }

            
        }

        itemDescView.m_selectCount.text = string.Format("[color=#D24F00]{0}[/color]/{1}", num, m_needCount);

        return num;
    }

    private void gemTwoViewClick()
    {

        HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.GemDetailsTips, TipsType.NormalItem, clickBagItem);
    }

    /// <summary>
    /// Cells below jewel[1] are open holes: filled if a gem exists at that index, with the colour
    /// controller set to the gem's place - 1, and empty otherwise. Later cells get state 2.
    /// Example: jewel [4, 2] with one gem gives filled, empty, then two cells in state 2.
    /// </summary>
    private void itemDetailsViewTwoGemItemRenderer(int index, GObject obj)
    {
        UI_gemHoleButton choiceItem = obj as UI_gemHoleButton;
        if (index < clickBagItem.EquipConfig.jewel[1])
        {
            if (index < clickBagItem.Jewels.Count)
            {
                choiceItem.m_isInlay.selectedIndex = 1;
                BagItem gem = clickBagItem.Jewels[index];
                choiceItem.m_isGemColorCon.selectedIndex = gem.JewelConfig.place - 1;
            }
            else
            {
                choiceItem.m_isInlay.selectedIndex = 0;
            }
        }
        else
        {
            choiceItem.m_isInlay.selectedIndex = 2;
        }
    }

    private void updateEquipArtifactSuitTwo()
    {
        // When the builder fails, the suit block stays hidden because selectTargetItemUpdate reset
        // it, although the three suit strings are still overwritten with the builder's defaults.
        if (!buildArtifactSuitText(clickBagItem, out artifactSuitNameTwo, out artifactSuitAttrTwo, out artifactSuitEquipNameTwo))
        {
            return;
        }
        itemDetailsShowItemTwo.m_suitName.text = artifactSuitNameTwo;
        itemDetailsShowItemTwo.m_suitText.text = string.Format("{0}\n{1}", artifactSuitAttrTwo, artifactSuitEquipNameTwo);
        itemDetailsShowItemTwo.m_isShowSuitCon.selectedIndex = 1;
    }

    /// <summary>
    /// Returns false when the item has no mythology config, its suit id is 0, or either config list
    /// for the suit and rank is empty. For a worn item it scans every EquipPos, collects worn
    /// pieces of the same suit by type, and uses their lowest rank. An item that is not worn uses
    /// its own rank and counts only itself.
    /// </summary>
    private bool buildArtifactSuitText(EquipItem data, out string suitName, out string suitAttrText, out string suitEquipNameText)
    {
        suitName = "";
        suitAttrText = "";
        suitEquipNameText = string.Format("[color=#FFCC00]{0}[/color]", FGUIUtils.GetStringByLangID(72956));

        if (data == null || data.MythologyEquipConfig == null)
        {
            return false;
        }

        int suitId = data.MythologyEquipConfig.suit;
        if (suitId == 0)
        {
            return false;
        }

        bool isEquipped = data.IsEquip == (int)ConfigEquipVOEquipState.Yes;
        int suitRank = data.MythologyEquipConfig.rank;

        // 只展示同套"已穿戴"的神器进度，避免把下架的神器也算进当前套装
        Dictionary<int, EquipItem> equippedByType = new Dictionary<int, EquipItem>();
        int minEquippedRank = int.MaxValue;
        foreach (EquipPos pos in Enum.GetValues(typeof(EquipPos)))
        {
            EquipItem equip = HotSingleton<BagModel>.Ins.GetEquipByPos(pos);
            if (equip == null || equip.MythologyEquipConfig == null || equip.IsEquip != (int)ConfigEquipVOEquipState.Yes)
            {
                continue;
            }
            if (equip.MythologyEquipConfig.suit != suitId)
            {
                continue;
            }
            int equipType = equip.MythologyEquipConfig.type;
            // 同槽位理论上只有一件已穿戴；万一有异常数据，保留后写入的那一件
            equippedByType[equipType] = equip;
            if (equip.MythologyEquipConfig.rank < minEquippedRank)
            {
                minEquippedRank = equip.MythologyEquipConfig.rank;
            }
        }

        // 未穿戴时直接按当前展示装备所在的星阶取配置；已穿戴则用同套实装最低星阶
        if (isEquipped && minEquippedRank != int.MaxValue)
        {
            suitRank = minEquippedRank;
        }

        List<ConfigMythologySuitVO> suitList = HotSingleton<ConfigMythologySuitMgr>.Ins.getVOListBySuitAndRank(suitId, suitRank);
        if (suitList == null || suitList.Count == 0)
        {
            return false;
        }

        List<ConfigMythologyEquipVO> equipList = HotSingleton<ConfigMythologyEquipMgr>.Ins.getVOListBySuitAndRank(suitId, suitRank);
        if (equipList == null || equipList.Count == 0)
        {
            return false;
        }

        // Example: 3 worn pieces out of a 5-piece suit gives the name suffix (3/5).
        int curCount = isEquipped ? equippedByType.Count : 1;
        int maxCount = equipList.Count;
        ConfigMythologySuitVO first = suitList[0];
        suitName = string.Format("{0}[color=#9DF4F1]({1}/{2})[/color]", FGUIUtils.FormatStringByLangID(first.name) + FGUIUtils.FormatStringByLangID(72958, first.rank), curCount, maxCount);

        for (int i = 0; i < suitList.Count; i++)
        {
            ConfigMythologySuitVO suitVO = suitList[i];

            // A bonus tier is green once the piece count reaches its num. With 3 pieces, num 2 is
            // green and num 4 grey.
            string color = curCount >= suitVO.num ? "#01EF28" : "#858585";
            string attrsTxt = getMythologySuitAttrText(suitVO);
            suitAttrText += string.Format("[color={0}]({1}){2}{3}[/color]", color, suitVO.num, FGUIUtils.GetStringByLangID(72955), attrsTxt);
            if (i < suitList.Count - 1)
            {
                suitAttrText += "\n";
            }
        }

        for (int j = 0; j < equipList.Count; j++)
        {
            ConfigMythologyEquipVO equipVO = equipList[j];
            // For a worn item, a piece is lit when its type is among the worn pieces. For an item
            // that is not worn, only its own type is lit.
            bool isWear = isEquipped ? equippedByType.ContainsKey(equipVO.type) : (equipVO.type == data.MythologyEquipConfig.type);
            string color1 = isWear ? "#01EF28" : "#858585";
            suitEquipNameText += string.Format("[color={0}]{1}·{2}[/color]", color1, FGUIUtils.GetStringByLangID(equipVO.tabDesc), FGUIUtils.GetStringByLangID(first.name));
            if (j < equipList.Count - 1)
            {
                suitEquipNameText += "、";
            }
        }

        return true;
    }

    /// <summary>
    /// Each attr entry is read as [id, value], and entries shorter than 2 are skipped. The id is
    /// mapped to an attribute type through the thesaurus, falling back to the raw id when that
    /// lookup gives 0 or less. The parts are joined with spaces.
    /// </summary>
    private string getMythologySuitAttrText(ConfigMythologySuitVO suitVO)
    {
        if (suitVO == null || suitVO.attr == null || suitVO.attr.Count == 0)
        {
            return "";
        }
        string returnValue = "";
        for (int i = 0; i < suitVO.attr.Count; i++)
        {
            List<int> attr = suitVO.attr[i];
            if (attr == null || attr.Count < 2)
            {
                continue;
            }
            int suitAttrId = attr[0];
            int suitAttrValue = attr[1];

            int attrType = HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriType(suitAttrId);
            if (attrType <= 0)
            {
                attrType = suitAttrId;
            }
            string attrName = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attrType).chinese);
            returnValue += attrName + HotSingleton<BagModel>.Ins.showAddOrSubFloat(suitAttrValue, false);
            if (i < suitVO.attr.Count - 1)
            {
                returnValue += " ";
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Training progress is converted to basis points of the stage cost. Example: 300 of 600 gives
    /// 5000, and a cost of 0 gives 0. mythologyEquipColor has three columns [min, max, controller],
    /// so Length / 3 is its row count, and the first row whose inclusive range holds the value sets
    /// the quality.
    /// </summary>
    private void trainQualityListOneRenderer(int index, GObject obj)
    {
        UI_equipArtifactTrainQualityItem item = obj as UI_equipArtifactTrainQualityItem;
        // 进度显示
        int hasMythologyTrainLevel = clickBagItem.MythologyTrainProgress[index];

        ConfigMythologyGrowVO growVO = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(index + 1);
        if (growVO != null)
        {
            int need = growVO.growCost;
            int level = need > 0 ? (hasMythologyTrainLevel * 10000 / need) : 0;

            //设置神器颜色
            int len = ConfigAllControlVO.mythologyEquipColor.Length / 3;
            for (int i = 0; i < len; i++)
            {
                int first = ConfigAllControlVO.mythologyEquipColor[i, 0];
                int second = ConfigAllControlVO.mythologyEquipColor[i, 1];
                if (level >= first && level <= second)
                {
                    item.m_qualityCon.selectedIndex = ConfigAllControlVO.mythologyEquipColor[i, 2];
                    break;
                }
            }

        }

        // Stores the one-based stage number that the click handler passes to the tips popup.
        item.data = (index + 1);
        item.onClick.Add(onClickTrainQualityItemOne);
    }

    private void onClickTrainQualityItemOne(EventContext context)
    {
        // The stage number comes from the clicked cell's data, set by the renderer, and the popup
        // always describes clickBagItem.
        int index = (int)((context.sender as GObject).data);
        EquipItem i_data = clickBagItem;    

        HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.ArtifactDevelopItemTips, TipsType.NormalItem, i_data, index);
    }

    private void lookTwoIconClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.ArtifactSuitTips, TipsType.NormalItem, clickBagItem);
    }

    private void onClickCloseBtn()
    {
        // For compound types, the picks are dropped and an empty list is broadcast. Reservations
        // released while the list was built are not restored here.
        if (selectType == ComposeSelectType.ItemCompound ||
            selectType == ComposeSelectType.PetCompound)
        {
            m_bagSelects.Clear();
            BrinoVex.EventID.BagComposeSelect_Update.gameEventNotifyAll<List<BagItem>>(m_bagSelects.Values.ToList());
        }
        
        Singleton<WindowManager>.Instance.Close<BagComposeSelectWindow>();
    }

    public override void Close()
    {
        base.Close();
        // Clears the recorded id and the picks, so the next opening starts with nothing selected
        // before Show seeds it again.
        resetData();
        m_bagSelects.Clear();
    }

}
