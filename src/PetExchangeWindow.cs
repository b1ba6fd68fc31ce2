/*
 * Drives the pet exchange window: a virtual list of replacement recipes, where picking one loads
 * its required pet slots, optional sacrifice slots, item cost and success rate. Chosen pets live
 * in m_selectedPets, keyed by slot: required slots use 0..compoundPet.Count-1 and sacrifice slots
 * continue from there. Slot clicks open PetSelectWindow with that shared dictionary, and picks
 * come back as PetComposeSelect_Update events carrying [petId, slotIndex]. A second page tab with
 * recipe list 2 is shown only while a limit-time exchange activity exists, with a repeating timer
 * for its countdown. The exchange button sends ReqComposePet, and PetExchangeUpdate reloads the
 * same recipe with an empty selection.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using FairyGUI;
using Zero;
using BrinoVex;
using ILGame;
using UI_Public;
using UI_PetExchange;

public class PetExchangeWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated view, fetched in Init; every other member assumes it is set.
    /// </summary>
    private UI_PetExchangeWindow window;

    /// <summary>
    /// Recipes for the current page: list 1 for page 0, list 2 for any other page.
    /// </summary>
    private List<ConfigPetReplacementVO> m_composeList;

    /// <summary>
    /// Recipe now shown; set to null on a page switch until updateView selects the first recipe
    /// again.
    /// </summary>
    private ConfigPetReplacementVO m_config;

    //存储已选的宠物数据 数组下表对象存储宠物数据
    private Dictionary<int, PetData> m_selectedPets = new Dictionary<int, PetData>();

    //已经选中道具数据 key:道具id 
    private Dictionary<int, BagItem> m_selectedItems = new Dictionary<int, BagItem>();

    /// <summary>
    /// Created at most once while the activity runs, and released only through clearActivityTimer.
    /// </summary>
    private FixedTimer m_activityTimer = null;

    /// <summary>
    /// Gives the remaining time for the countdown; assigned only when the activity exists.
    /// </summary>
    private ActivityInfo m_activityInfo;

    private bool m_hasLimitTime = false;

    /// <summary>
    /// "time" text field on page button 1, looked up lazily on first use and then cached.
    /// </summary>
    private GTextField m_timeText;

    private int m_curSelectIndex = 0;

    /// <summary>
    /// Every pet config allowed in the required slots, rebuilt for each recipe by
    /// refreCompoundData.
    /// </summary>
    private List<ConfigEnemyBaseVO> compoundData = new List<ConfigEnemyBaseVO>();

    /// <summary>
    /// Pet configs listed in the first tips list, rebuilt from compoundPetShow1 each time the tips
    /// open.
    /// </summary>
    private List<ConfigEnemyBaseVO> tipsShow1 = new List<ConfigEnemyBaseVO>();

    /// <summary>
    /// Pet configs listed in the second tips list, rebuilt from compoundPetShow2.
    /// </summary>
    private List<ConfigEnemyBaseVO> tipsShow2 = new List<ConfigEnemyBaseVO>();

    public override string name { get { return "PetExchangeWindow"; } }

    public override string Package
    {
        get
        {
            return "UI_PetExchange";
        }
    }

    /// <summary>
    /// Builds a new list on each read.
    /// </summary>
    public override List<string> DependPackageList {
        get {
            List<string> list = new List<string> ();
            list.Add ("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel {
        get {
            return EUILiveModel.HideDispose;
        }
    }

    /// <summary>
    /// Hooks the close button on the shared background, then wires the lists and buttons.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_PetExchangeWindow>();

        (window.m_bg as UI_BgPublicView).m_closeButton.onClick.Add (closeButtonClick);  

        initView();
    }

    private void initView()
    {
        window.m_composeItemList.itemRenderer = renderComposeItemList;
        window.m_composeItemList.onClickItem.Add(onClickComposeItem);
        // The recipe list is virtual and reuses cells, so renderComposeItemList must reset every
        // field it sets.
        window.m_composeItemList.SetVirtual();

        //宠物材料创建
        window.m_composePetMatList.itemRenderer = onPetListRenderer;
        
        window.m_additionList.itemRenderer = onAdditionPetListRenderer;

        window.m_exchangeBtn.onClick.Add(onClickComposeBtn);

        // Page 0 is the default, so list 1 is loaded before the first Show.
        m_composeList = HotSingleton<ConfigPetReplacementMgr>.Ins.getList(1);
        window.m_pageView.onChanged.Add(onClickPage);

        window.m_btnTips.onClick.Add(onBtnTipsClick);
        window.m_mask.onClick.Add(onMaskClick);

        window.m_costPets1.itemRenderer = petTipsRender1;
        window.m_costPets2.itemRenderer = petTipsRender2;

        window.m_txt_tip1Title.text = FGUIUtils.GetStringByLangID(12015);
        window.m_txt_tip2Title.text = FGUIUtils.GetStringByLangID(12014);
    }

    /// <summary>
    /// Each listener here is removed in RemoveListener with the same delegate; keep the two methods
    /// in step.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<System.Object>(EventID.PetComposeSelect_Update, this.UpdateSelectPetList);
        EventDispatcher.AddEventListener(EventID.PetExchangeUpdate, exchangeCallback);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, updatePageBtns);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<System.Object>(EventID.PetComposeSelect_Update, this.UpdateSelectPetList);
        EventDispatcher.RemoveEventListener(EventID.PetExchangeUpdate, exchangeCallback);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, updatePageBtns);
        base.RemoveListener();
    }

    /// <summary>
    /// Sets the page tabs first, then selects the first recipe so the panel never opens empty.
    /// </summary>
    public override void Show(params System.Object[] data)
    {
        base.Show(data);

        updatePageBtns();

        updateView();
    }

    /// <summary>
    /// Reloads the recipe list for the new page and drops the old recipe and every chosen pet
    /// before selecting the first recipe again.
    /// </summary>
    private void onClickPage()
    {
        if (window.m_pageView.selectedIndex == 0)
        {
            m_composeList = HotSingleton<ConfigPetReplacementMgr>.Ins.getList(1);
        }
        else
        {
            m_composeList = HotSingleton<ConfigPetReplacementMgr>.Ins.getList(2);
        }
        window.m_composePetMatList.numItems = 0;
        m_config = null;
        clearSelectData();
        updateView();

        // Clears the list highlight after the automatic selection.
        window.m_composeItemList.ClearSelection();
    }

    /// <summary>
    /// Runs on Show and on each ACTIVITY_COMMON_UPDATE; page button 1 is the activity tab, shown
    /// only while the activity exists.
    /// </summary>
    private void updatePageBtns()
    {
        // 有限时兑换宠物的活动时显示活动页签
        m_hasLimitTime = HotSingleton<ActivityModel>.Ins.HasActivity(ActivityType.LimitTimeExchange);
        if (m_timeText == null)
        {
            m_timeText = window.m_pageList.GetChildAt(1).asButton.GetChild("time").asTextField;
        }
        if (m_hasLimitTime)
        {
            m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.LimitTimeExchange);
            // Fills the countdown at once so it does not wait for the first timer tick.
            m_timeText.text = Utils.TimeFormat(m_activityInfo.NowRemainTime, Utils.TimeFormatFlags.All);
            window.m_pageList.GetChildAt(1).visible = true;
            checkActivityTime();
        }
        else
        {
            window.m_pageList.GetChildAt(1).visible = false;
        }
    }

    /// <summary>
    /// Repeated calls reuse the running timer, so activity updates never stack timers.
    /// </summary>
    private void checkActivityTime()
    {
        if(m_hasLimitTime)
        {
            if (m_activityTimer == null)
            {
                m_activityTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, actvityTimeDownCallBack);
            }
        }else
        {
            clearActivityTimer();
        }
    }

    private void clearActivityTimer()
    {
        m_activityTimer?.Stop();
        m_activityTimer = null;
    }

    /// <summary>
    /// Each tick refreshes the countdown and checks the activity again; once it ends, the timer
    /// stops, the tab hides and page 0 is selected.
    /// </summary>
    private void actvityTimeDownCallBack(FixedTimer timer)
    {
        if (m_activityInfo != null && m_timeText != null)
        {
            m_timeText.text = Utils.TimeFormat(m_activityInfo.NowRemainTime, Utils.TimeFormatFlags.All);
        }
        m_hasLimitTime = HotSingleton<ActivityModel>.Ins.HasActivity(ActivityType.LimitTimeExchange);
        if (!m_hasLimitTime)
        {
            clearActivityTimer();
            window.m_pageList.GetChildAt(1).visible = false;
            window.m_pageView.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Payload is int[] {petId, slotIndex}; a positive petId fills the slot, anything else empties
    /// it, e.g. {0, 2} removes slot 2. Both lists are then redrawn.
    /// </summary>
    private void UpdateSelectPetList(System.Object obj)
    {
        int[] arr = obj as int[];
        int petId = arr[0];
        int index = arr[1];
        var dic = m_selectedPets;
        if (petId > 0)
        {
            dic[index] = HotSingleton<PetModel>.Ins.getPetData(petId);
        }
        else
        {
            if(dic.ContainsKey(index))
            {
                dic.Remove(index);
            }
        }
        updateSelectPetList();
    }

    /// <summary>
    /// Setting numItems redraws every slot cell and refreshSucc recomputes the rate; m_config must
    /// be set before this runs.
    /// </summary>
    private void updateSelectPetList()
    {
        window.m_composePetMatList.numItems = m_config.compoundPet.Count;
        window.m_additionList.numItems = m_config.AdditionalSacrifices.Count;
        refreshSucc();
    }

    /// <summary>
    /// Invokes the first cell's click handlers so the first recipe gets loaded as if the player had
    /// tapped it.
    /// </summary>
    private void updateView()
    {
        window.m_composeItemList.numItems = m_composeList.Count;
        window.m_composeItemList.GetChildAt(0).onClick.Call();
    }

    /// <summary>
    /// Clears the local slot map and BagModel's compose selection together so the two stay in step.
    /// </summary>
    private void clearSelectData()
    {
        //清空选择的宠物
        m_selectedPets.Clear();
        HotSingleton<BagModel>.Ins.ClearComposeSelectList();
    }

    /// <summary>
    /// getLib holds the product as {itemId, count}; the cell shows that item's name, icon, quality
    /// and count.
    /// </summary>
    private void renderComposeItemList(int index, GObject cell)
    {
        UI_ComposeItem item = cell as UI_ComposeItem;
        ConfigPetReplacementVO vo = m_composeList[index];
        item.m_name.text = FGUIUtils.GetItemName(vo.getLib[0]);
        item.data = vo;
        var itemCell = item.m_item as UI_ItemPublicFrame;
        var itemCfg = HotSingleton<ConfigItemMgr>.Ins.getVO(vo.getLib[0]);
        // Reset first because cells are reused; onShowComposeItemClick ignores cells whose data
        // stays null.
        itemCell.data = null;
        if (itemCfg != null)
        {
            itemCell.data = itemCfg;
            itemCell.m_qualityCon.selectedIndex = itemCfg.itemQuality;
            FGUIUtils.ShowItemIcon(itemCell.m_itemIcon, itemCfg.icon);
        }

        itemCell.m_num.text = $"{vo.getLib[1]}";

        // Clearing before Add keeps a reused cell from stacking click handlers.
        itemCell.onClick.Clear();
        itemCell.onClick.Add(onShowComposeItemClick);
    }

    private void onShowComposeItemClick(EventContext context)
    {
        var _cell = context.sender as UI_ItemPublicFrame;
        if(_cell.data == null)
        {
            return;
        }
        HotSingleton<TipsMgr>.Ins.OpenPopup((_cell.data as ConfigItemVO).id, PopupViewType.ItemTips);
    }

    /// <summary>
    /// Required slot cells use their list index as the slot key.
    /// </summary>
    private void onPetListRenderer(int index, GObject cell)
    {
        UI_PetSelectComp item = cell as UI_PetSelectComp;
        //原材料
        var vo = m_config.compoundPet[index];
        PetData pet_data;
        m_selectedPets.TryGetValue(index, out pet_data);
        item.m_petItem.GetController("showPetHeadCon").selectedIndex = 1;
        item.m_petItem.GetController("isShowNumCon").selectedIndex = 0;
        var petItem = (item.m_petItem as UI_PetHendShow);
        // A filled slot shows the pet head and quality; an empty one shows the add image.
        if (pet_data != null)
        {
            petItem.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet_data.EnemyBaseId).icon_pethead);
            petItem.m_qualityCon.selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet_data.EnemyBaseId).petQuality;
            item.m_imgAdd.visible = false;
        }
        else
        {
            petItem.m_qualityCon.selectedIndex = 0;
            petItem.icon = string.Empty;
            item.m_imgAdd.visible = true;   
        }
        // The slot key stored here is what onClickPetList reads back.
        item.data = index;
        item.onClick.Clear();
        item.onClick.Add(onClickPetList);
    }

    /// <summary>
    /// Sacrifice cells are shifted past the required slots, e.g. with 3 required slots, sacrifice
    /// cell 0 uses key 3.
    /// </summary>
    private void onAdditionPetListRenderer(int index, GObject cell)
    {
        int _index = m_config.compoundPet.Count + index;
        UI_PetSelectComp item = cell as UI_PetSelectComp;
        var vo = m_config.AdditionalSacrifices[index];
        PetData pet_data;
        m_selectedPets.TryGetValue(_index, out pet_data);
        item.m_petItem.GetController("showPetHeadCon").selectedIndex = 1;
        item.m_petItem.GetController("isShowNumCon").selectedIndex = 0;
        var petItem = (item.m_petItem as UI_PetHendShow);
        if (pet_data != null)
        {
            petItem.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet_data.EnemyBaseId).icon_pethead);
            petItem.m_qualityCon.selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet_data.EnemyBaseId).petQuality;
            item.m_imgAdd.visible = false;
        }
        else
        {
            petItem.m_qualityCon.selectedIndex = 0;
            petItem.icon = string.Empty;
            item.m_imgAdd.visible = true;
        }
        item.data = _index;
        item.onClick.Clear();
        item.onClick.Add(onClickAdditionPetList);
    }

    /// <summary>
    /// Collects the distinct segment-quality ids across all required slots, then expands each id
    /// into its pet configs.
    /// </summary>
    private void refreCompoundData()
    {
        compoundData.Clear();
        HashSet<int> segmentIds = new HashSet<int>();
        for (int i = 0; i < m_config.compoundPet.Count; i++)
        {
            List<int> quality_ids = m_config.compoundPet[i];
            for (int j = 0; j < quality_ids.Count; j++)
            {
                if (!segmentIds.Contains(quality_ids[j]))
                {
                    segmentIds.Add(quality_ids[j]);
                }
            }
        }

        foreach (var item in segmentIds)
        {
            var tempPets = HotSingleton<ConfigEnemyBaseMgr>.Ins.GetListBySegmentQuality(item);
            compoundData.AddRange(tempPets);
        }
    }

    /// <summary>
    /// Same gathering as refreCompoundData, but from compoundPetShow1 into tipsShow1.
    /// </summary>
    private void refreTips1ShowData()
    {
        tipsShow1.Clear();
        HashSet<int> segmentIds = new HashSet<int>();
        for (int i = 0; i < m_config.compoundPetShow1.Count; i++)
        {
            List<int> quality_ids = m_config.compoundPetShow1[i];
            for (int j = 0; j < quality_ids.Count; j++)
            {
                if (!segmentIds.Contains(quality_ids[j]))
                {
                    segmentIds.Add(quality_ids[j]);
                }
            }
        }

        foreach (var item in segmentIds)
        {
            var tempPets = HotSingleton<ConfigEnemyBaseMgr>.Ins.GetListBySegmentQuality(item);
            tipsShow1.AddRange(tempPets);
        }
    }

    /// <summary>
    /// Same gathering from compoundPetShow2 into tipsShow2.
    /// </summary>
    private void refreTips2ShowData()
    {
        tipsShow2.Clear();
        HashSet<int> segmentIds = new HashSet<int>();
        for (int i = 0; i < m_config.compoundPetShow2.Count; i++)
        {
            List<int> quality_ids = m_config.compoundPetShow2[i];
            for (int j = 0; j < quality_ids.Count; j++)
            {
                if (!segmentIds.Contains(quality_ids[j]))
                {
                    segmentIds.Add(quality_ids[j]);
                }
            }
        }

        foreach (var item in segmentIds)
        {
            var tempPets = HotSingleton<ConfigEnemyBaseMgr>.Ins.GetListBySegmentQuality(item);
            tipsShow2.AddRange(tempPets);
        }
    }

    /// <summary>
    /// Rebuilds both tip sources before setting numItems, because the renderers index into them.
    /// </summary>
    private void refreshTips()
    {
        refreTips1ShowData();
        refreTips2ShowData();

        window.m_costPets1.numItems = tipsShow1.Count;
        window.m_costPets2.numItems = tipsShow2.Count;
        window.m_condition.text = FGUIUtils.GetStringByLangID(12005);

    }

    /// <summary>
    /// Resizes the list after each cell so the list grows to fit its names.
    /// </summary>
    private void petTipsRender1(int index, GObject cell)
    {
        ConfigEnemyBaseVO vo = tipsShow1[index];
        (cell as GLabel).title = FGUIUtils.GetStringByLangID(vo.name);
        window.m_costPets1.ResizeToFit();
    }

    private void petTipsRender2(int index, GObject cell)
    {
        ConfigEnemyBaseVO vo = tipsShow2[index];
        (cell as GLabel).title = FGUIUtils.GetStringByLangID(vo.name);
        window.m_costPets2.ResizeToFit();
    }

    /// <summary>
    /// compound[0] is {itemId, requiredCount}; the owned count is shown in red when below the
    /// requirement, e.g. 3 owned of 5, and white otherwise.
    /// </summary>
    private void refreshCostItem()
    {
        var item = window.m_itemCost as UI_ItemPublicFrame;
        var config = m_config.compound[0];
        var itemCfg = HotSingleton<ConfigItemMgr>.Ins.getVO(config[0]);
        FGUIUtils.ShowItemIconById(item.m_itemIcon, config[0]);
        item.m_qualityCon.selectedIndex = itemCfg.itemQuality;
        item.m_isMaxCount.selectedIndex = 1;
        long count = HotSingleton<BagModel>.Ins.GetBagItemCount(config[0]);
        item.m_num.SetVar("num", count.ToString()).FlushVars();
        item.m_isMaxCount.selectedIndex = 1;
        if (count < config[1])
        {
            item.m_num.SetVar("num", count.ToString()).SetVar("color", "#FF0000").SetVar("MaxNum", config[1].ToString()).FlushVars();
        }
        else
        {
            item.m_num.SetVar("num", count.ToString()).SetVar("color", "#FFFFFF").SetVar("MaxNum", config[1].ToString()).FlushVars();
        }
        // The item id stored here is what onClickItem reads to open its tip.
        item.data = config[0];
        item.onClick.Clear();
        item.onClick.Add(onClickItem);
    }

    private void refreshSucc()
    {
        window.m_succValue.SetVar("value", getSuccStr() + "%").FlushVars();
    }

    /// <summary>
    /// Counts the filled sacrifice slots, keys compoundPet.Count up to the end, and adds
    /// SacrificeProbability for each. Example: getSuccess 5000, SacrificeProbability 1000 and 2
    /// filled slots give 50 + 20 = "70.00".
    /// </summary>
    private string getSuccStr()
    {
        int count = 0;
        for (int i = m_config.compoundPet.Count; i < m_config.AdditionalSacrifices.Count + m_config.compoundPet.Count; i++)
        {
            if (m_selectedPets.ContainsKey(i))
            {
                count += 1;
            }
        }

        float succ = m_config.getSuccess * 0.01f + m_config.SacrificeProbability * 0.01f * count;
        return succ.ToString("f2");
    }

    /// <summary>
    /// After an exchange, reloads the same recipe with an empty selection.
    /// </summary>
    private void exchangeCallback()
    {
        refreshPanel(m_config);
    }

    /// <summary>
    /// Order matters: the selection is cleared before the slots redraw, and m_config is set before
    /// the cost item and compound data read it.
    /// </summary>
    private void refreshPanel(ConfigPetReplacementVO config)
    {
        // 清空选择
        clearSelectData();
        refreshPetMaterialList(config);
        refreshComposeMaterialList(config);
        refreshCostItem();
        refreCompoundData();
    }

    /// <summary>
    /// obj.data is the clicked recipe cell, whose data holds its recipe.
    /// </summary>
    private void onClickComposeItem(EventContext obj)
    {
        ConfigPetReplacementVO config = (obj.data as UI_ComposeItem).data as ConfigPetReplacementVO;
        refreshPanel(config);
    }

    /// <summary>
    /// 刷新当前宠物需要刷新的数据
    /// </summary>
    private void refreshPetMaterialList(ConfigPetReplacementVO config)
    {
        if (config != null)
        {
            m_config = config;
            updateSelectPetList();
        }
    }

    /// <summary>
    /// 刷新合成必须材料
    /// </summary>
    /// <param name="config"></param>
    private void refreshComposeMaterialList(ConfigPetReplacementVO config)
    {
        // Only stores the recipe; refreshPetMaterialList has already set it when called from
        // refreshPanel.
        if (config != null)
        {
            m_config = config;
        }
    }

    private void onClickPetList(EventContext obj)
    {
        onClickPetList(obj, false);
    }

    /// <summary>
    /// Sacrifice slots open only once every required slot is filled; otherwise tip 12012 is shown.
    /// </summary>
    private void onClickAdditionPetList(EventContext obj)
    {
        //判断必须材料是否已全部选择
        bool isAutoFill = true;
        for (int i = 0; i < m_config.compoundPet.Count; i++)
        {
            if (!m_selectedPets.ContainsKey(i))
                isAutoFill = false;
        }

        if(isAutoFill)
        {
            onClickPetList(obj, true);
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(12012);
        }
    }

    /// <summary>
    /// Turns the stored slot key back into an index within compoundPet or AdditionalSacrifices and
    /// lists every pet id allowed there. The picker gets the live m_selectedPets and the slot key,
    /// not the local index.
    /// </summary>
    private void onClickPetList(EventContext obj, bool addition)
    {
        //弹出宠物选择窗口 下标存储的用于显示已经选择的数据
        var _index = (int)(((GComponent)obj.sender).data);

        // For sacrifice slots, subtracts the required count, e.g. key 4 with 3 required slots is
        // sacrifice index 1.
        var index = addition? _index - m_config.compoundPet.Count : _index; 

        //获取可选择的宠物配置列表
        var petConfigs = addition ? m_config.AdditionalSacrifices : m_config.compoundPet;

        List<int> configIds = new List<int>();
        for (var i = 0; i < petConfigs[index].Count; i++)
        {
            var petConfigList = HotSingleton<ConfigEnemyBaseMgr>.Ins.GetListBySegmentQuality(petConfigs[index][i]);
            for (int j = 0; j < petConfigList.Count; j++)
            {
                configIds.Add(petConfigList[j].id);
            }
        }
        Singleton<WindowManager>.Instance.Open<PetSelectWindow>(new PetSelectWindowData {selectType = addition ? PetSelectViewType.PetExchangeAdditonSelcetPet : PetSelectViewType.PetExchangeSelcetPet,petDic = m_selectedPets, selectIndex = _index , configIds = configIds, addition = m_config });
    }

    /// <summary>
    /// Needs a recipe and at least one chosen pet. Splits the chosen pets into required and
    /// sacrifice ids by slot key. Pets with runes or used items are named in a confirmation dialog
    /// shown before the request.
    /// </summary>
    private void onClickComposeBtn()
    {
        if(m_config != null && m_selectedPets.Count > 0)
        {
            //合成
            List<int> pets = new List<int>();
            List<int> additions = new List<int>();

            string tips = "";
            for (int i = 0; i < m_config.compoundPet.Count; i++)
            {
                if (m_selectedPets.ContainsKey(i))
                {
                    pets.Add(m_selectedPets[i].Id);
                    if (m_selectedPets[i].RunesCount > 0 || m_selectedPets[i].UseItemCount > 0)
                    {
                        // No comma after the last required slot; the sacrifice loop adds one
                        // before the first sacrifice name if names already exist.
                        if (i == m_config.compoundPet.Count - 1)
                            tips = tips + m_selectedPets[i].Name;
                        else
                            tips = tips + m_selectedPets[i].Name + ",";
                    }

                        
                }

            }
            for (int i = m_config.compoundPet.Count; i < m_config.compoundPet.Count + m_config.AdditionalSacrifices.Count; i++)
            {
                if (m_selectedPets.ContainsKey(i))
                {
                    additions.Add(m_selectedPets[i].Id);
                    if (m_selectedPets[i].RunesCount > 0 || m_selectedPets[i].UseItemCount > 0)
                    {
                        if (!string.IsNullOrEmpty(tips) && i == m_config.compoundPet.Count)
                            tips = tips + "," ;
                        
                        if(i == m_config.compoundPet.Count + m_config.AdditionalSacrifices.Count - 1)
                            tips = tips + m_selectedPets[i].Name ;                           
                        else
                            tips = tips + m_selectedPets[i].Name + ",";
                    }
                }
            }

            List<int> items = new List<int>();
            // Only the cost item id is sent, not its required count.
            items.Add(m_config.compound[0][0]);

            if (!string.IsNullOrEmpty(tips))
            {
                // The request is sent only from the dialog's confirm action.
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180055, () => 
                {
                    HotSingleton<ProxyMgr>.Ins.petProxy.ReqComposePet(m_config.id, pets, items, additions);
                }, null, tips);
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.petProxy.ReqComposePet(m_config.id, pets, items, additions);
            }
        }
    }

    /// <summary>
    /// Opens the item tip only for a positive item id stored by refreshCostItem.
    /// </summary>
    private void onClickItem(EventContext context)
    {
        if ((context.sender as UI_ItemPublicFrame).data != null)
        {
            int id = (int)(context.sender as UI_ItemPublicFrame).data;
            if (id > 0)
            {
                HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(id, TipsType.NormalItem, context.data);
            }
        }
    }

    /// <summary>
    /// Shows the tips panel and rebuilds its lists each time it opens.
    /// </summary>
    private void onBtnTipsClick()
    {
        window.m_tipsCtrl.selectedIndex = 1;
        refreshTips();
    }

    private void onMaskClick()
    {
        window.m_tipsCtrl.selectedIndex = 0;
    }

    public void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetExchangeWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Stops the countdown timer so it does not keep firing after the window closes.
    /// </summary>
    public override void Close()
    {
        base.Close();
        clearActivityTimer();
    }
}


/// <summary>
/// Pairs a pet with a selected flag.
/// </summary>
public class SelectListPetData
{
    public PetData data;

    public bool isSelect;
}
