/*
 * Lets the player pick a pet and a pet experience item from the bag and use the item on that pet.
 * Show may receive an Item or a PetData to preselect, then rebuilds both lists. updatePetList and
 * updateItemList each refill their list, sort or filter it, find the previous selection again by
 * id and click that row again. Selecting an item calls updatePetList again, because some items
 * narrow the pets to one base config under a level cap. PetDataUpdate and BagList_Update rerun the
 * same rebuilds, and useButtonClick sends the use request, sometimes after a confirmation.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using Zero;
using BrinoVex;

/// <summary>
/// 宠物升级选择界面
/// </summary>
public class PetUplevelSelectWindow : UIBaseViewMode
{
    UI_Pet.UI_PetUplevelSelectWindow window;
    /// <summary>
    /// Pets currently shown, possibly filtered by the selected item. The same list object is reused
    /// and cleared on each rebuild.
    /// </summary>
    private List<PetData> petData;
    private PetData nowSelectPetData;
    private List<BagItem> itemData;
    private BagItem nowSelectItemData;
    private int nowSelectItemId;  // 记录选中的道具ID
    private int nowSelectPetId;  // 记录选中的宠物ID
    private int nowItemIndex;  // 列表重建后重新定位道具的索引
    private int nowPetIndex;   // 列表重建后重新定位宠物的索引
    /// <summary>
    /// Refilled from ConfigAllControlVO.petExpItemSort on every Show and passed to GetBagItemList.
    /// </summary>
    private readonly List<int> reserveItemIds = new List<int>(); // 优先显示/排序的道具

    #region override
    public override string name => "PetUplevelSelectWindow";
    public override string Package => "UI_Pet";
    public override List<string> DependPackageList => new List<string> { "UI_Public" };
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = getUiWindow<UI_Pet.UI_PetUplevelSelectWindow>();
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_petList.itemRenderer = petListRenderer;
        window.m_petList.SetVirtual();
        window.m_itemList.itemRenderer = itemRenderer;
        // Both lists are virtual, so rows exist only while on screen; the replay methods handle
        // the case where the selected row has no child.
        window.m_itemList.SetVirtual();
        window.m_useButton.onClick.Add(useButtonClick);
    }
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, updatePetList);
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateItemList);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updatePetList);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateItemList);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // The reserve ids are reloaded before updateItemList builds the item list from them.
        prepareReserveItemIdList();
        nowSelectPetData = null;
        nowSelectPetId = 0;
        nowSelectItemData = null;
        nowSelectItemId = 0;
        // An Item argument preselects by id only, and findItemIndex later finds the matching bag
        // entry; a PetData argument preselects the pet object directly.
        if (data != null && data.Length > 0)
        {
            if(data[0] is Item)
            {
                Item item = data[0] as Item;
                if (item != null) { nowSelectItemId = item.Id; }
            }
            else if(data[0] is PetData)
            {
                nowSelectPetData = data[0] as PetData;
                if (nowSelectPetData != null) { nowSelectPetId = nowSelectPetData.Id; }
            }
        }
        // Pets are built first with no item selected, so all pets show. updateItemList then clicks
        // the chosen item again, and that handler filters the pets again.
        updatePetList();
        updateItemList();
    }

    private void updatePetList()
    {
        nowPetIndex = 0;
        // The selection is remembered before the list is cleared: the live object's id is
        // preferred, with the stored id as a fallback.
        int selectedPetId = nowSelectPetData != null ? nowSelectPetData.Id : nowSelectPetId;
        List<PetData> tmp = HotSingleton<PetModel>.Ins.getPetListData();
        if (tmp == null) { tmp = new List<PetData>(); }
        ensurePetList();
        fillPetList(tmp);
        // Lower level comes first, then higher MeltQuality, then higher fighting value from
        // returnPetFightingNew; nulls go last. A level 3 pet therefore comes before a level 5 one
        // whatever their quality.
        petData.Sort((a, b) =>
        {
            if (a == null && b == null) { return 0; }
            if (a == null) { return 1; }
            if (b == null) { return -1; }
            int levelDiff = a.Level.CompareTo(b.Level);
            if (levelDiff != 0) { return levelDiff; }
            int qualityDiff = b.MeltQuality.CompareTo(a.MeltQuality);
            if (qualityDiff != 0) { return qualityDiff; }
            int fightingA = HotSingleton<PetModel>.Ins.returnPetFightingNew(a, 1);
            int fightingB = HotSingleton<PetModel>.Ins.returnPetFightingNew(b, 1);
            return fightingB.CompareTo(fightingA);
        });
        // An id that is no longer in the filtered list gives index 0, which selects the first pet.
        nowPetIndex = findPetIndexById(selectedPetId);
        replayPetSelection();
    }

    private void updateItemList()
    {
        nowItemIndex = 0;
        List<BagItem> tmp = HotSingleton<BagModel>.Ins.GetBagItemList(reserveItemIds, -1);
        if (tmp == null) { tmp = new List<BagItem>(); }
        ensureItemList();
        itemData.AddRange(tmp);
        nowItemIndex = findItemIndex();
        // The button caption's language id depends on whether any item exists; itemRendererClick
        // and replayItemSelection also set it.
        window.m_useButton.title = FGUIUtils.FormatStringByLangID(itemData.Count > 0 ? 520240 : 10065);
        replayItemSelection();
    }

    private void prepareReserveItemIdList()
    {
        reserveItemIds.Clear();
        int[] tmp = ConfigAllControlVO.petExpItemSort;
        for (int i = 0; i < tmp.Length; i++)
        {
            reserveItemIds.Add(tmp[i]);
        }
    }

    private void ensurePetList()
    {
        if (petData == null)
        {
            petData = new List<PetData>();
        }
        else
        {
            petData.Clear();
        }
    }

    private void ensureItemList()
    {
        if (itemData == null)
        {
            itemData = new List<BagItem>();
        }
        else
        {
            itemData.Clear();
        }
    }

    private void fillPetList(List<PetData> allPetData)
    {
        // The pet list stays unfiltered when no item is selected, when its config is missing, or
        // when its factionName does not contain ITEM_usePetLevelUpForPet.
        if (nowSelectItemData == null || nowSelectItemData.Config == null || string.IsNullOrEmpty(nowSelectItemData.Config.factionName) || !nowSelectItemData.Config.factionName.Contains("ITEM_usePetLevelUpForPet"))
        {
            petData.AddRange(allPetData);
            return;
        }
        // argument is read as base id, then level cap: "1001,50" keeps only pets whose
        // EnemyBaseConfig.id is 1001 and whose level is below 50. A missing cap becomes 0, so no
        // pet with a non-negative level passes; a non-numeric entry makes int.Parse throw.
        string[] tmpArray = nowSelectItemData.Config.argument.Split(',');
        int enemyBaseId = tmpArray.Length > 0 ? int.Parse(tmpArray[0]) : 0;
        int limitLevel = tmpArray.Length > 1 ? int.Parse(tmpArray[1]) : 0;
        for (int i = 0; i < allPetData.Count; i++)
        {
            PetData tmp = allPetData[i];
            if (tmp.EnemyBaseConfig.id == enemyBaseId && tmp.Level < limitLevel)
            {
                petData.Add(tmp);
            }
        }
    }

    private int findPetIndexById(int targetPetId)
    {
        // An id of 0 or below means there was no previous selection.
        if (targetPetId <= 0) { return 0; }
        for (int i = 0; i < petData.Count; i++)
        {
            if (petData[i] != null && petData[i].Id == targetPetId)
            {
                return i;
            }
        }
        return 0;
    }

    private int findItemIndex()
    {
        // The first match must agree on both Id and Index, so the same entry is selected again
        // when several entries share an Id.
        if (nowSelectItemData != null)
        {
            for (int i = 0; i < itemData.Count; i++)
            {
                if (itemData[i] != null && itemData[i].Id == nowSelectItemData.Id && itemData[i].Index == nowSelectItemData.Index)
                {
                    return i;
                }
            }
        }
        // Otherwise the first entry with the remembered item id is used, which covers an Item
        // passed to Show.
        if (nowSelectItemId > 0)
        {
            for (int i = 0; i < itemData.Count; i++)
            {
                if (itemData[i] != null && itemData[i].Id == nowSelectItemId)
                {
                    return i;
                }
            }
        }
        return 0;
    }

    private void replayPetSelection()
    {
        window.m_petList.numItems = petData.Count;
        // Clearing the selection and then clicking the row again lets the row's click handler set
        // the fields just as a real tap would.
        window.m_petList.ClearSelection();
        if (petData.Count <= 0)
        {
            // An empty list clears both the object and the id, so useButtonClick shows its no-pet
            // tip.
            nowSelectPetData = null;
            nowSelectPetId = 0;
            return;
        }
        // An index past the end falls back to the first row.
        if (nowPetIndex >= petData.Count)
        {
            nowPetIndex = 0;
        }
        window.m_petList.ScrollToView(nowPetIndex);
        int petListChildIndex = window.m_petList.ItemIndexToChildIndex(nowPetIndex);
        // If the virtual list has no child for this index, the fields are set directly instead of
        // through the click handler.
        if (petListChildIndex >= 0 && petListChildIndex < window.m_petList.numChildren)
        {
            GObject item = window.m_petList.GetChildAt(petListChildIndex);
            item.onClick.Call();
        }
        else
        {
            nowSelectPetData = petData[nowPetIndex];
            nowSelectPetId = nowSelectPetData != null ? nowSelectPetData.Id : 0;
        }
    }

    private void replayItemSelection()
    {
        window.m_itemList.numItems = itemData.Count;
        window.m_itemList.ClearSelection();
        if (itemData.Count <= 0)
        {
            nowSelectItemData = null;
            nowSelectItemId = 0;
            window.m_useButton.title = FGUIUtils.FormatStringByLangID(10065);
            return;
        }
        if (nowItemIndex >= itemData.Count)
        {
            nowItemIndex = 0;
        }
        window.m_itemList.ScrollToView(nowItemIndex);
        int itemListChildIndex = window.m_itemList.ItemIndexToChildIndex(nowItemIndex);
        if (itemListChildIndex >= 0 && itemListChildIndex < window.m_itemList.numChildren)
        {
            GObject item = window.m_itemList.GetChildAt(itemListChildIndex);
            item.onClick.Call();
        }
        else
        {
            nowSelectItemData = itemData[nowItemIndex];
            nowSelectItemId = nowSelectItemData != null ? nowSelectItemData.Id : 0;
        }
    }

    private void petListRenderer(int index, GObject item)
    {
        UI_Pet.UI_petAbsorbPetItem petItem = item as UI_Pet.UI_petAbsorbPetItem;
        if (index < petData.Count)
        {
            PetData pettData = petData[index];
            petItem.m_petName.text = pettData.Name;
            petItem.m_level.SetVar("transmigration", pettData.Transmigration.ToString()).SetVar("level", pettData.Level.ToString()).FlushVars();
            petItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            petItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            petItem.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pettData.EnemyBaseId).petQuality;
            petItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pettData.EnemyBaseId).icon_pethead);
            petItem.m_gradeButton.GetController("gradeCon").selectedIndex = pettData.getEnemyBaseQuality;
            petItem.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = pettData.MeltQuality;
            petItem.m_petBloodButton.GetController("petGrowUpStateCon").selectedIndex = pettData.Blood;
            petItem.m_isExtract.selectedIndex = pettData.Extract ? 1 : 0;
            // The row stores the PetData object itself, which petListRendererClick reads back.
            petItem.data = pettData;
            petItem.onClick.Add(petListRendererClick);
        }
    }

    private void petListRendererClick(EventContext obj)
    {
        UI_Pet.UI_petAbsorbPetItem item = obj.sender as UI_Pet.UI_petAbsorbPetItem;
        // A data value that is not a PetData gives a null selection and id 0.
        this.nowSelectPetData = item.data as PetData;
        this.nowSelectPetId = this.nowSelectPetData != null ? this.nowSelectPetData.Id : 0;
    }

    private void itemRenderer(int index, GObject obj)
    {
        UI_Pet.UI_petItemSelect item = obj as UI_Pet.UI_petItemSelect;
        if (index < itemData.Count)
        {
            BagItem bagItem = itemData[index];
            CommonConfigItemData commonConfigItemData = new CommonConfigItemData(bagItem);
            setItemData(item.m_item, commonConfigItemData, null);
            item.m_itemName.text = bagItem.ItemName;
            item.m_itemText.text = bagItem.Description;
            // The BagItem itself is stored so itemRendererClick can read it back.
            item.data = bagItem;
            item.onClick.Add(itemRendererClick);
        }
    }

    private void itemRendererClick(EventContext obj)
    {
        this.nowSelectItemData = (obj.sender as GObject).data as BagItem;
        this.nowSelectItemId = this.nowSelectItemData != null ? this.nowSelectItemData.Id : 0;
        window.m_useButton.title = FGUIUtils.FormatStringByLangID(520240);
        // Choosing an item filters the pet list again, because which pets are eligible depends on
        // the item.
        updatePetList();
    }

    /// <summary>
    /// 使用按钮
    /// </summary>
    private void useButtonClick()
    {
        // The confirmation callbacks read the fields only when confirmed, so they use whatever pet
        // and item are selected at that moment.
        if (nowSelectPetData != null && nowSelectItemData != null)
        {
            int petBinding = nowSelectPetData.Binding;
            // A pet Binding of 3 always asks for confirmation 900015 before the item is used,
            // whatever the item's Bind.
            if (petBinding == 3)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(900015, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.bagProxy.ReqUseItem(nowSelectItemData.Id, nowSelectItemData.Index, 1, 0, nowSelectPetData.Id);
                });
                return;
            }
            // Otherwise an item with Bind 1 or 2 that is greater than the pet's Binding asks for
            // confirmation 800004: Bind 2 on a pet with Binding 1 prompts, Bind 1 on Binding 1
            // does not.
            if (nowSelectItemData.Bind == 1 || nowSelectItemData.Bind == 2)
            {
                if (nowSelectItemData.Bind > petBinding)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(800004, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.bagProxy.ReqUseItem(nowSelectItemData.Id, nowSelectItemData.Index, 1, 0, nowSelectPetData.Id);
                    });
                    return;
                }
            }
            // All other cases send the request at once with the item's Id and Index and the pet's
            // Id.
            HotSingleton<ProxyMgr>.Ins.bagProxy.ReqUseItem(nowSelectItemData.Id, nowSelectItemData.Index, 1, 0, nowSelectPetData.Id);
        }
        else
        {
            // A missing pet shows a language tip. A missing item with a pet selected opens window
            // 1002 with petExpItemFastBuy instead.
            if (nowSelectPetData == null)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520042);
            }
            else
            {
                Singleton<WindowManager>.Instance.OpenWindowById(1002, ConfigAllControlVO.petExpItemFastBuy);
            }
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetUplevelSelectWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    public override void Close()
    {
        base.Close();
    }
    #endregion
}
