/*
 * Lists the player's pets so one can be chosen, with content and selection mode set by the
 * selectType in the PetSelectWindowData passed to Show. updateView rebuilds m_petList and sets
 * numItems. The virtual list then renders each row through onPetListRenderer, which attaches that
 * row's SelectListPetData to the cell. For the exchange types, pets must pass filterFunc, and pets
 * already held in petDic are moved to the top marked as selected. A click on a selected pet
 * broadcasts id 0 for its slot and rebuilds. A click on any other pet passes several checks, then
 * broadcasts the pet id with currentData.selectIndex and closes. Choices leave only through the
 * PetComposeSelect_Update event.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_PetExchange;
using BrinoVex;

public class PetSelectWindow : UIBaseViewMode
{
    private UI_PetSelectWindow window;

    /// <summary>
    /// Rebuilt by every updateView call. Row index in the virtual list equals index in this list.
    /// </summary>
    private List<SelectListPetData> m_petList = new List<SelectListPetData>();
    private PetData m_curSelectPet;

    /// <summary>
    /// Set only by Show from data[0]. updateView, the renderer and clicks all read it, so it must
    /// be present before any of them run.
    /// </summary>
    public PetSelectWindowData currentData;

    public override string name => "PetSelectWindow";
    public override string Package => "UI_PetExchange";

    public override List<string> DependPackageList
    {
        get
        {
            var name = new List<string>();
            // The only dependency is UI_Public, which the renderer also uses for pet head icons.
            name.Add("UI_Public");
            return name;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_PetSelectWindow>();

        window.m_closeButton.onClick.Add(closeButtonClick);

        window.m_petList.itemRenderer = onPetListRenderer;
        // A virtual list recycles cells. The renderer therefore resets every controller and the
        // click handler on each call, since a cell may have shown another pet before.
        window.m_petList.SetVirtual();
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        m_curSelectPet = null;
        // Without data, currentData keeps its previous value and the list is not rebuilt.
        if (data != null && data.Length > 0)
        {
            currentData = data[0] as PetSelectWindowData;
            updateView();
        }
    }

    private void updateView()
    {
        var type = currentData.selectType;

        // Cleared first, so repeated calls rebuild from scratch.
        m_petList.Clear();
        switch (type)
        {
            case PetSelectViewType.PetExchange:
            case PetSelectViewType.PetExchangeAddition:
                var list = HotSingleton<PetModel>.Ins.GetPetList(currentData.configIds, false);
                for (int i = 0; i < list.Count; i++)
                {
                    m_petList.Add(new SelectListPetData { data = list[i] });
                }

                // Walks backwards so that RemoveAt does not shift entries not yet visited. A pet
                // stays only when filterFunc returns true.
                for (int i = m_petList.Count - 1; i >= 0; i--)
                {
                    var isCan = (bool)currentData.filterFunc(m_petList[i].data);
                    if (!isCan) m_petList.RemoveAt(i);
                }

                var selectIndexList = new List<int>();
                // A pet already placed in petDic is taken out of the body of the list, because it
                // is added again at the top. Its slot key is collected even when the pet was not
                // in the filtered list.
                foreach (var item in currentData.petDic)
                {
                    var findIndex = m_petList.FindIndex(x => x.data.Id == item.Value.Id);
                    if (findIndex >= 0)
                    {
                        m_petList.RemoveAt(findIndex);
                    }

                    selectIndexList.Add(item.Key);
                }

                //根据变身、等级、基础宠物品质、基础宠物等级、id排序
                m_petList.Sort((x, y) =>
                {
                    var xConfig = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(x.data.EnemyBaseId);
                    var yConfig = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(y.data.EnemyBaseId);

                    int valueX = x.data.Transmigration * 10000000 + x.data.Level * 10000 +
                                 xConfig.petQuality * 1000 + xConfig.SegmentQuality * 10 + (xConfig.id - yConfig.id > 0 ? 1 : 0);
                    int valueY = y.data.Transmigration * 10000000 + y.data.Level * 10000 +
                                 yConfig.petQuality * 1000 + yConfig.SegmentQuality * 10 + (yConfig.id - xConfig.id > 0 ? 1 : 0);

                    return valueX - valueY;
                });

                // Keys are sorted descending and each is inserted at index 0, so the smallest key
                // ends up first. For keys 0 and 2, the order is 2 then 0 inserted, which leaves 0,
                // 2 on top.
                selectIndexList.Sort((x, y) => { return y - x; });

                //将选择过的宠物置顶
                for (int i = 0; i < selectIndexList.Count; i++)
                {
                    // The pet comes straight from petDic, so selected pets appear even when
                    // filterFunc or the filtered list would drop them.
                    m_petList.Insert(0, new SelectListPetData
                    {
                        data = currentData.petDic[selectIndexList[i]],
                        isSelect = true
                    });
                }

                window.m_petList.selectionMode = ListSelectionMode.Single;
                break;
            case PetSelectViewType.PetAtlasCollect:
                // Only configIds[0] is used here, with no filtering, sorting or preselection.
                var petList = HotSingleton<PetModel>.Ins.GetPetListIsPetType(currentData.configIds[0]);
                for (int i = 0; i < petList.Count; i++)
                {
                    m_petList.Add(new SelectListPetData { data = petList[i] });
                }

                window.m_petList.selectionMode = ListSelectionMode.Single;
                break;
            case PetSelectViewType.PetDeptUpgrade:
                var petDeptUpgradeList = HotSingleton<PetModel>.Ins.GetPetListIsPetType(currentData.configIds[0]);
                for (int i = 0; i < petDeptUpgradeList.Count; i++)
                {
                    m_petList.Add(new SelectListPetData { data = petDeptUpgradeList[i] });
                }

                // This is the only mode allowing several picks. judgeButtonSelectState gives its
                // cells selection-mode controller 1.
                window.m_petList.selectionMode = ListSelectionMode.Multiple_SingleClick;
                break;
            default:
                var list1 = HotSingleton<PetModel>.Ins.GetPetList(currentData.configIds, false);
                for (int i = 0; i < list1.Count; i++)
                {
                    m_petList.Add(new SelectListPetData { data = list1[i] });
                }

                window.m_petList.selectionMode = ListSelectionMode.Single;
                break;
        }

        // m_num is 1 when there is at least one pet and 0 for an empty list.
        window.m_num.selectedIndex = m_petList.Count > 0 ? 1 : 0;

        window.m_petList.numItems = m_petList.Count;
    }

    private void onPetListRenderer(int index, GObject cell)
    {
        var cellView = cell as UI_PetItem;

        if (judgeButtonSelectState())
        {
            cellView.m_selectionModeCon.selectedIndex = 1;
        }
        else
        {
            cellView.m_selectionModeCon.selectedIndex = 0;
        }
        
        // Rows past the end of m_petList keep only the selection-mode controller set above.
        if (index < m_petList.Count)
        {
            var item = m_petList[index].data;
            var configVO = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(item.EnemyBaseId);

            cellView.m_lv.text = string.Format(FGUIUtils.GetStringByLangID(30037, true),item.Transmigration, item.Level);
            // The quality controller is one higher than petQuality, while qualityCon below takes
            // petQuality as it is.
            cellView.m_quality.GetController("quality").selectedIndex = configVO.petQuality + 1;
            cellView.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            cellView.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // The bind mark comes from Binding only when Status is 0. Any other status forces it
            // to 0.
            if (item.Status == 0)
            {
                cellView.m_PetAvatar.GetController("isBind").selectedIndex = item.Binding;
            }
            else
            {
                cellView.m_PetAvatar.GetController("isBind").selectedIndex = 0;
            }

            // Status feeds m_isState directly. The click path rejects any nonzero status, with tip
            // 12003 for 1 and 12004 otherwise.
            cellView.m_isState.selectedIndex = item.Status;
            cellView.m_PetAvatar.GetController("qualityCon").selectedIndex = configVO.petQuality;
            cellView.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", configVO.icon_pethead);
            cellView.data = m_petList[index];
            cellView.m_select.selectedIndex = m_petList[index].isSelect ? 1 : 0;
            cellView.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = item.MeltQuality;
            var power = HotSingleton<PetModel>.Ins.returnPetFightingNew(item, 0);
            cellView.m_power.text = power.ToString();
            cellView.m_name.text = item.Name;

            if (item.LockTime > 0)
            {
                cellView.m_lockCtrl.selectedIndex = 1;
                // The value is whole 86400 units plus one. LockTime 90000 gives 1 + 1 = 2, and
                // LockTime 100 gives 0 + 1 = 1.
                var lockTime = item.LockTime / 86400 + 1;
                cellView.m_lock.SetVar("time", lockTime.ToString()).FlushVars();
            }
            else
            {
                cellView.m_lockCtrl.selectedIndex = 0;
            }
            //添加事件
            cellView.onClick.Clear();
            cellView.onClick.Add(onClickPetList);
        }
    }

    private bool judgeButtonSelectState()
    {
        if (currentData.selectType == PetSelectViewType.PetDeptUpgrade)
        {
            return true;            
        }

        return false;
    }

    /// <summary>
    /// Reads the rule from currentData.addition as a ConfigPetReplacementVO. petLevel[0] is the
    /// minimum transmigration, and petLevel[1] applies only when the transmigration is exactly
    /// equal. With [2, 30], transmigration 3 passes at any level, while transmigration 2 at level
    /// 29 fails.
    /// </summary>
    private bool checkPetCondition(PetData pet)
    {
        var isCanSelect = false;
        var config_addition = currentData.addition as ConfigPetReplacementVO;
        //最小需求的变身、等级
        
        //宠物的变身、等级
        if (pet.Transmigration < config_addition.petLevel[0])
        {
            isCanSelect = false;
        }
        else if (pet.Transmigration == config_addition.petLevel[0])
        {
            isCanSelect = pet.Level >= config_addition.petLevel[1];
        }
        else
        {
            isCanSelect = true;
        }

        //宠物资质
        isCanSelect = isCanSelect && pet.MeltQuality >= config_addition.petAptitude;
        //战力需求
        isCanSelect = isCanSelect && HotSingleton<PetModel>.Ins.returnPetFightingNew(pet, 0) >= config_addition.petMilitary;

        return isCanSelect;
    }

    private void onClickPetList(EventContext obj)
    {
        var data = (obj.sender as GComponent).data as SelectListPetData;

        // For other select types, a click does nothing beyond reading the cell data.
        if (currentData.selectType == PetSelectViewType.PetExchange ||
            currentData.selectType == PetSelectViewType.PetExchangeAddition)  //宠物置换
        {
            if (data.isSelect)
            {
                // Finds the petDic slot that holds this pet. Broadcasting id 0 for that slot, or
                // for selectIndex if none is found, asks listeners to clear it before the list is
                // rebuilt.
                var index = -1;
                foreach (var item in currentData.petDic)
                {
                    if (item.Value.Id == data.data.Id)
                        index = item.Key;
                }

                if (index >= 0)
                {
                    EventID.PetComposeSelect_Update.gameEventNotifyAll(new int[] { 0, index});
                }
                else
                {
                    EventID.PetComposeSelect_Update.gameEventNotifyAll(new int[] { 0, currentData.selectIndex});
                }

                updateView();
            }
            else
            {
                // The checks run in a fixed order: lock on a rock == 1 pet gives tip 12007, the
                // replacement requirements give 12013, status gives 12003 or 12004, and an
                // occupied target slot gives 12006. Only a pet passing all four is broadcast,
                // after which the window closes.
                var configVo = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.data.EnemyBaseId);
                if (configVo.rock == 1 && data.data.LockTime > 0)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(12007);
                    return;
                }
                if (!checkPetCondition(data.data))
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(12013);
                    return;
                }
                if (data.data.Status != 0)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(data.data.Status == 1 ? 12003 : 12004);
                    return;
                }
                // The target slot must be empty, so an existing pick has to be deselected first.
                if (currentData.petDic.ContainsKey(currentData.selectIndex))
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(12006);
                    return;
                }
                EventID.PetComposeSelect_Update.gameEventNotifyAll(new int[] { data.data.Id, currentData.selectIndex});
                closeButtonClick();
            }
        }
    }

    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetSelectWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
