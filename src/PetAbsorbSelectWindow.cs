/*
 * Lets the player pick one pet and one bag item, then asks the server to use that item on that
 * pet. Show keeps an optional Item argument and fills both lists. updateItemList raises the click
 * of one item row itself, which runs itemRendererClick and then updatePetList, so the pet list is
 * filtered by whichever item is selected. Both refresh methods drop the current selections, and
 * they also run on PetDataUpdate and BagList_Update. useButtonClick checks the pet against the
 * item's config argument and may show up to two confirmations before sending the request.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Pet;
using BrinoVex;

public class PetAbsorbSelectWindow : UIBaseViewMode
{
    private UI_PetAbsorbSelectWindow window;
    /// <summary>
    /// Rows of the virtual pet list: either every pet from PetModel or only those matching an
    /// exclusive item's first argument value.
    /// </summary>
    private List<PetData> petData;
    private PetData nowSelectPetData;

    private List<BagItem> itemData;
    private List<int> ids;//强制筛选的道具
    private BagItem nowSelectItemData;
    /// <summary>
    /// Item passed in through Show; the bag row whose Id equals its Id is the one selected when the
    /// item list is refreshed.
    /// </summary>
    private Item openItem;
    /// <summary>
    /// Index of the item row to auto-select. It is reset to 0 and can then be moved by itemRenderer
    /// while the list is being filled.
    /// </summary>
    private int nowItemIndex = 0;
    public override string name
    {
        get { return "PetAbsorbSelectWindow"; }
    }

    public override string Package
    {
        get { return "UI_Pet"; }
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

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_PetAbsorbSelectWindow>();
        (window.m_bg as GComponent).GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_petList.itemRenderer = petListRenderer;
        window.m_petList.SetVirtual();

        window.m_itemList.itemRenderer = itemRenderer;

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
        // Without an argument, openItem keeps its previous value, so row 0 is only auto-selected
        // if no earlier item matches.
        if (data != null && data.Length > 0)
        {
            openItem = data[0] as Item;
        }
        // The pet list is built first, unfiltered. The auto-click inside updateItemList then
        // rebuilds it for the selected item.
        updatePetList();
        updateItemList();
    }

    #region 宠物列表
    private void updatePetList()
    {
        // Any change of item, or any pet data update, drops the chosen pet, so the player must
        // pick a pet again.
        nowSelectPetData = null;
        var list = HotSingleton<PetModel>.Ins.getPetListData();
        // For an item of faction ITEM_changePetMeltQualityExclusive, the first comma-separated
        // argument value is a pet EnemyBaseId. For example, argument "1912,5" keeps only pets with
        // EnemyBaseId 1912, and an empty list results if none match.
        if (nowSelectItemData != null && nowSelectItemData.Config != null && nowSelectItemData.Config.factionName == "ITEM_changePetMeltQualityExclusive")
        {
            var values = nowSelectItemData.Config.argument.Split(',');
            var enemyBaseId = values.Length > 0 ? int.Parse(values[0]) : 0;
            petData = new List<PetData>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].EnemyBaseId == enemyBaseId)
                {
                    petData.Add(list[i]);
                }
            }
        }
        else//没其他数据全部显示
        {
            petData = list;
        }
        window.m_petList.numItems = petData.Count;
        // Clears the list's highlight so that it agrees with nowSelectPetData, which is now null.
        window.m_petList.ClearSelection();
    }
    private void updateItemList()
    {
        nowItemIndex = 0;
        nowSelectItemData = null;
        // Only bag items whose ids appear in the devouring config are offered.
        ids = HotSingleton<ConfigPetDevouringMgr>.Ins.getIdsList();
        itemData = HotSingleton<BagModel>.Ins.GetBagItemList(ids, -1);
        // m_itemList is not virtual, so setting numItems renders every row at once through
        // itemRenderer. That is where nowItemIndex can be moved to the openItem row.
        window.m_itemList.numItems = itemData.Count;
        window.m_itemList.EnsureBoundsCorrect();
        // This guard skips the auto-selection when the bag holds none of the listed items, so
        // nowSelectItemData stays null.
        if (nowItemIndex < itemData.Count)
        {
            // Runs the row's click handlers as if the player had clicked. This sets
            // nowSelectItemData and refilters the pets. In a non-virtual list the child index
            // equals the item index.
            window.m_itemList.GetChildAt(nowItemIndex).onClick.Call();
        }
    }

    /// <summary>
    /// Fills one pet row from petData. The controller indexes are taken directly from the pet's
    /// values and its EnemyBase config.
    /// </summary>
    private void petListRenderer(int index,GObject item)
    {
        var component = item as UI_petAbsorbPetItem;
        if (index < petData.Count)
        {
            var data = petData[index];
            //名字
            component.m_petName.text = data.Name;
            //等级
            var level = data.Transmigration.ToString();
            var lev = data.Level.ToString();
            component.m_level.SetVar("transmigration", level).SetVar("level", lev).FlushVars();
            //头像
            (component.m_PetAvatar as GComponent).GetController("showPetHeadCon").selectedIndex = 1;
            (component.m_PetAvatar as GComponent).GetController("isShowNumCon").selectedIndex = 0;
            (component.m_PetAvatar as GComponent).GetController("qualityCon").selectedIndex =
                HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
            component.m_PetAvatar.icon =
                FGUIUtils.GetLoaderUrl("UI_Public",
                    HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);

            //品阶
            (component.m_gradeButton as GComponent).GetController("gradeCon").selectedIndex = data.getEnemyBaseQuality;
            //资质
            component.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = data.MeltQuality;
            //血脉
            (component.m_petBloodButton as GComponent).GetController("petGrowUpStateCon").selectedIndex = data.Blood;
            //珍藏
            component.m_isExtract.selectedIndex = data.Extract ? 1 : 0;

            // The row keeps its PetData so that the click handler can read back which pet was
            // chosen.
            component.data = data;
            component.onClick.Add(petListRendererClick);
        }
    }

    private void petListRendererClick(EventContext obj)
    {
        var item = obj.sender as UI_petAbsorbPetItem;
        nowSelectPetData = item.data as PetData;
    }
    #endregion
    #region 道具列表
    private void itemRenderer(int index,GObject obj)
    {
        UI_petItemSelect item = obj as UI_petItemSelect;
        if (index < itemData.Count)
        {
            var data = itemData[index];
            // If several bag rows share openItem's Id, the last one rendered wins.
            if (openItem != null && openItem.Id == data.Id)
            {
                nowItemIndex = index;
            }
            var config = new CommonConfigItemData(data);
            setItemData(item.m_item, config);
            item.m_itemName.text = data.ItemName;
            item.m_itemText.text = data.Description;
            item.data = data;
            item.onClick.Add(itemRendererClick);
        }
    }

    private void itemRendererClick(EventContext obj)
    {
        // Selecting an item refilters the pet list, which also clears any chosen pet.
        this.nowSelectItemData = (obj.sender as GObject).data as BagItem;
        updatePetList();
    }
    #endregion
    #region 事件
    /// <summary>
    /// Needs both a pet and an item. The checks run in a fixed order and only the first failing one
    /// shows its tip. A request is sent only after the confirmations, apart from the guide case.
    /// </summary>
    private void useButtonClick()
    {
        if (nowSelectPetData != null && nowSelectItemData != null)
        {
            var isMeltExclusive = false;//特殊道具
            if (nowSelectItemData.Config != null &&
                nowSelectItemData.Config.factionName == "ITEM_changePetMeltQualityExclusive")
            {
                isMeltExclusive = true;
            }
            // The same argument serves both item kinds. Value 0 is the required grade for normal
            // items, and the EnemyBaseId for exclusive ones, where the grade check is skipped.
            // Value 1 is the MeltQuality cap. With "4,6", a grade-4 pet at MeltQuality 5 passes,
            // while one at 6 is refused.
            var values = nowSelectItemData.Config.argument.Split(',');
            var qualityCap = values.Length > 1 ? int.Parse(values[1]) : 0;
            var qualityNeed = values.Length > 0 ? int.Parse(values[0]) : 0;
            if (HotSingleton<PetModel>.Ins.IsMM(nowSelectPetData.EnemyBaseId))
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747032);
            }
            else if (nowSelectPetData.Blood == 1)//血脉
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747017);
            }
            else if (!isMeltExclusive && nowSelectPetData.getEnemyBaseQuality != qualityNeed)//不是特殊提炼卡 品质不足
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747018);
            }
            else if (nowSelectPetData.LockState)//宠物锁定
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747026);
            }
            else if (nowSelectPetData.MeltQuality >= qualityCap)//资质已经满了
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747019);
            }
            else
            {
                // While guide group 10008 is current and the pet's EnemyBase config id is 1912,
                // the item is used straight away with no confirmation.
                if (HotSingleton<GuideManager>.Ins.GetCurrentGuideGroupId() == 10008 &&
                    nowSelectPetData.EnemyBaseConfig.id == 1912)
                {
                    HotSingleton<ProxyMgr>.Ins.bagProxy.ReqUseItem(nowSelectItemData.Id, nowSelectItemData.Index, 1, 0,
                        nowSelectPetData.Id);
                    return;
                }
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180025, () =>
                {
                    // A second confirmation appears when the pet's Binding is 3, or when the
                    // item's Bind is higher. For example, item Bind 2 on a pet with Binding 1 asks
                    // again, while Bind 1 on Binding 2 does not.
                    if (nowSelectPetData.Binding == 3 ||
                        nowSelectItemData.Bind > nowSelectPetData.Binding) //道具绑定的 并且比宠物绑定级别高 阶梯比较
                    {
                        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180027, () =>
                        {
                            HotSingleton<ProxyMgr>.Ins.bagProxy.ReqUseItem(nowSelectItemData.Id, nowSelectItemData.Index,
                                1, 0, nowSelectPetData.Id);
                        }, null, nowSelectPetData.Name);
                    }
                    else
                    {
                        HotSingleton<ProxyMgr>.Ins.bagProxy.ReqUseItem(nowSelectItemData.Id, nowSelectItemData.Index, 1,
                            0, nowSelectPetData.Id);
                    }
                }, null, nowSelectPetData.Name, FGUIUtils.getPetMeltQualityString(qualityCap));
            }
        }
        else
        {
            // When neither is chosen, the missing-pet tip takes priority.
            if (nowSelectPetData == null)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520042);
            }
            else 
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73067);
            }
        }
    }
    private void closeButtonClick()
    {
        WindowManager.Instance.Close<PetAbsorbSelectWindow>();
    }
    #endregion

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
