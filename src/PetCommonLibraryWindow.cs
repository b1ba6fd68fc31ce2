/*
 * Drives a pet-lending screen in which the player picks pets for a trial mode, either from their
 * own pet list or from a shared pool lent by other players. Show asks the server for the shared
 * pool and at once redraws from the pet-test model's cached state. Later server replies arrive
 * through two events that rebuild the lists and the detail panel. Every list item stores a
 * ShowAttrData, and clicking it sets nowShowPetData, the one field read by SetPetDetail, the skill
 * and equipment renderers, and the borrow, go-battle and examine buttons. Action buttons send
 * requests through the dungeon proxy or show tips, and change no fields themselves; the screen
 * updates when the matching event comes back.
 */
using System.Collections.Generic;
using ProtoVO;
using UI_Dungeon;
using UI_Pet;
using UI_Public;
using UnityEngine;
using FairyGUI;
using ILGame;
using BrinoVex;
using Log = Zero.Log;

/// <summary>
/// 宠物借用大厅界面
/// </summary>
public class PetCommonLibraryWindow : UIBaseViewMode
{
    public override string name
    {
        get { return "PetCommonLibraryWindow"; }
    }

    /// <summary>
    /// Last shared-pool reply, kept whole, including the player's own lent pets that commonPetList
    /// filters out, so GetCommonInfoByPetId can find a pet's lender. It stays null until the first
    /// Dungeon_PetTestCommon_Update event arrives.
    /// </summary>
    private AckPetTestCommon cmdInfo;
    /// <summary>
    /// Generated view bound in Init; every handler and renderer below dereferences it, so none may
    /// run before Init.
    /// </summary>
    UI_PetCommonLibraryWindow window;

    /// <summary>
    /// 当前展示的精灵
    /// </summary>
    private ILGame.PetData nowShowPetData;

    /// <summary>
    /// 我的精灵列表
    /// </summary>
    private List<ILGame.PetData> myPetDataList;


    //精灵模型
    private ILGame.UIModel model;
    //储存详情属性面板属性。
    Dictionary<ILGame.PetAttriButesViewType, double> petAttriDic = new Dictionary<ILGame.PetAttriButesViewType, double>();
    /// <summary>
    /// 共享精灵列表
    /// </summary>
    private List<PBPetTestCommon> commonPetList;

    /// <summary>
    /// 界面类型 
    /// </summary>
    public override string Package
    {
        // Package holding this window's UI assets; the packages in DependPackageList come in
        // addition to it.
        get { return "UI_Dungeon"; }
    }

    /// <summary>
    /// Filled in InitData with the four values 101 to 104. PetEquipListRenderer maps slot index
    /// 0..3 to these values and looks for an equipped item whose equip type equals the value. The
    /// list must hold at least as many entries as the 4 equip slots set by showPetEquipList, or the
    /// renderer would index past its end.
    /// </summary>
    private List<int> petIndexType = new List<int>();

    /// <summary>
    /// A new list is built on every read, so a caller that changes the returned list does not
    /// affect the next read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> depends = new List<string>();
            depends.Add("UI_Public");
            depends.Add("UI_Pet");
            return depends;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    /// <summary>
    /// Order matters: window must be fetched before InitList and InitBtns touch its children.
    /// InitData must create the lists before any renderer could read them, although the renderers
    /// run only once a numItems value is set later, in Show or in an event handler.
    /// </summary>
    public override void Init()
    {
        base.Init();
        AddBlackView();
        window = getUiWindow<UI_PetCommonLibraryWindow>();
        InitData();
        InitList();
        InitBtns();
    }

    private void InitData()
    {
        myPetDataList = new List<ILGame.PetData>();
        commonPetList = new List<PBPetTestCommon>();
        // Adds 101, 102, 103 and 104 in that order; the order fixes which equip slot index asks
        // for which type.
        for (int i = 101; i < 105; i++)
        {
            petIndexType.Add(i);
        }
    }


    /// <summary>
    /// 初始化按钮
    /// </summary>
    void InitBtns()
    {
        // The close and confirm buttons share one handler, so both simply close the window.
        window.m_closeButton.onClick.Add(onClickCloseBtn);
        window.m_confirmBtn.onClick.Add(onClickCloseBtn);
        window.m_goBattleBtn.onClick.Add(GoBattle);
        window.m_refreshBtn.onClick.Add(RefreshPet);
        window.m_borrowBtn.onClick.Add(BorrowPet);
        // Each rest button carries its parent slot's data, which RestClick parses as the grid
        // number 1 or 2.
        window.m_myPet1.m_restBtn.data = window.m_myPet1.data;
        window.m_myPet2.m_restBtn.data = window.m_myPet2.data;
        // Clicking either own-slot button runs SelectMyPet, which parses the slot's grid number
        // the same way RestClick does.
        window.m_myPet1.onClick.Add(SelectMyPet);
        window.m_myPet2.onClick.Add(SelectMyPet);
        window.m_myPet1.m_restBtn.onClick.Add(RestClick);
        window.m_myPet2.m_restBtn.onClick.Add(RestClick);

        window.m_petDetailInfo.m_examine.onClick.Add(examineClick);
        window.m_petDetailInfo.m_previousName.onClick.Add(previousNameButtonClick);
        // Switching tabs runs TypeChange, which clears the selection and the detail panel.
        window.m_tabCtr.onChanged.Add(TypeChange);
    }

    /// <summary>
    /// Unselects every button in the list of the tab just chosen (0 is the own-pet list, 1 the
    /// shared pool) and then clears the detail panel, so no highlighted item is left showing beside
    /// a blank panel. Any other tab index only clears the panel.
    /// </summary>
    void TypeChange()
    {
        int index = window.m_tabCtr.selectedIndex;
        if (index == 0)
        {
            foreach (GObject child in window.m_myPetList.GetChildren())
            {
                (child as GButton).selected = false;
            }
        }
        else if (index == 1)
        {
            foreach (GObject child in window.m_petCommonLibraryList.GetChildren())
            {
                (child as GButton).selected = false;
            }
        }

        // Setting the field to null makes SetPetDetail take its reset branch, which also empties
        // the skill and equipment lists.
        nowShowPetData = null;
        //界面清除
        SetPetDetail();
    }

    /// <summary>
    /// With a pet shown, fills language string 20010 with the pet's name, creator name and creator
    /// id, in that order, and shows it as a word tip; with none shown, shows language tip 70920
    /// instead.
    /// </summary>
    void examineClick()
    {
        if (nowShowPetData != null)
        {
            string name = string.Format(
                FGUIUtils.GetStringByLangID(20010), nowShowPetData.Name,
                nowShowPetData.CreatePlayerName,
                nowShowPetData.CreatePlayerId);
            TipsMgr.Ins.ShowTips(name
                , TipsViewType.WordTips);
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70920);
        }
    }

    /// <summary>
    /// Opens the pre-rebirth popup anchored on the previous-name button. SetPetDetail makes that
    /// button visible only when Transmigration is not 0.
    /// </summary>
    void previousNameButtonClick()
    {
        if (nowShowPetData == null)
        {
            return;
        }

        // PetBeForeRebirth is passed when present; otherwise PetBeForeRebirthData is passed, so
        // the popup receives whichever of the two the pet data holds.
        if (nowShowPetData.PetBeForeRebirth != null)
        {
            TipsMgr.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem,
                window.m_petDetailInfo.m_previousName,
                nowShowPetData.PetBeForeRebirth);
        }
        else
        {
            TipsMgr.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem,
                window.m_petDetailInfo.m_previousName,
                nowShowPetData.PetBeForeRebirthData);
        }
    }

    /// <summary>
    /// Parses the clicked button's data as a grid number and sends ReqPetTestNotUse with type 1 for
    /// grid 1 or 2; any other number sends nothing. Type 1 is the same type GoBattle uses for own
    /// pets, while type 2 is used for borrowed slots in LineUpRender and BorrowPet.
    /// </summary>
    private void RestClick(EventContext context)
    {
        // int.Parse throws if the data's text is not an integer, and ToString throws if the data
        // is null; the rest buttons get their data copied from the slot buttons in InitBtns.
        int grid =
            int.Parse((context.sender as GObject).data.ToString());

        if (grid == 1)
        {
            ProxyMgr.Ins.dungeonProxy.ReqPetTestNotUse(1, 1);
        }
        else if (grid == 2)
        {
            ProxyMgr.Ins.dungeonProxy.ReqPetTestNotUse(1, 2);
        }
    }

    private void SelectMyPet(EventContext context)
    {
        int grid =
            int.Parse((context.sender as GObject).data.ToString());
    }

    /// <summary>
    /// 借精灵
    /// </summary>
    private void BorrowPet()
    {
        // Borrowing needs a shown pet, a free shared slot, and a pet that is not already placed in
        // the test model. Each failed check ends with a tip or a log line instead of a request.
        if (nowShowPetData != null)
        {
            // GetCommonGrid returns 0 when no shared slot is free, which leads to tip 73122.
            int grid = PetTestModel.Ins.GetCommonGrid();
            if (grid != 0)
            {
                // A non-null result means this pet id is already placed, which leads to tip 71421.
                if (PetTestModel.GetIns().GetPetData(nowShowPetData.Id) == null)
                {
                    // Type 2 marks a borrowed placement; the lender id is looked up in the cached
                    // cmdInfo by the shown pet's id.
                    ProxyMgr.Ins.dungeonProxy.ReqPetTestUse(
                        2,
                        grid,
                        GetCommonInfoByPetId(nowShowPetData.Id).LendPid,
                        nowShowPetData.Id);
                }
                else
                {
                    TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(71421), TipsViewType.WordTips);
                }
            }
            else
            {
                TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(73122), TipsViewType.WordTips);
            }
        }
        else
        {
            Log.Zero2("当前宠物数据为空");
        }
    }

    /// <summary>
    /// Only sends the request; the new list arrives through Dungeon_PetTestCommon_Update and is
    /// drawn by RefreshPetCommon.
    /// </summary>
    private void RefreshPet()
    {
        ProxyMgr.Ins.dungeonProxy.ReqPetTestCommon();
    }

    /// <summary>
    /// Same checks as BorrowPet, but the free slot comes from GetMyGrid and the request uses type 1
    /// with lender id 0, because the pet is the player's own.
    /// </summary>
    private void GoBattle()
    {
        if (nowShowPetData != null)
        {
            int grid = PetTestModel.Ins.GetMyGrid();
            if (grid != 0)
            {
                if (PetTestModel.GetIns().GetPetData(nowShowPetData.Id) == null)
                {
                    ProxyMgr.Ins.dungeonProxy.ReqPetTestUse(
                        1,
                        grid, 0, nowShowPetData.Id);
                }
                else
                {
                    TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(71421),
                        TipsViewType.WordTips);
                }
            }
            else
            {
                TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(73122), TipsViewType.WordTips);
            }
        }
        else
        {
            Log.Zero2("当前宠物数据为空");
        }
    }

    /// <summary>
    /// 初始化宠物列表
    /// </summary>
    void InitList()
    {
        window.m_myPetList.itemRenderer = MyPetRender;
        window.m_petCommonLibraryList.itemRenderer = SharePetRender;
        window.m_lineUpList.itemRenderer = LineUpRender;
        window.m_petDetailInfo.m_petEquipList.itemRenderer = PetEquipListRenderer;
        window.m_petDetailInfo.m_petSkillList.itemRenderer = SkillContentRenderer;
    }

    /// <summary>
    /// Draws one of the 12 skill slots. Indices below Skills.Count show the learned skill's icon
    /// (state 1), indices below SkillSize show an open empty slot (state 2), and the rest show
    /// state 3. Example: with 3 skills and SkillSize 5, slots 0 to 2 show icons, slots 3 and 4 use
    /// state 2, and slots 5 to 11 use state 3. It runs only while nowShowPetData is set, because
    /// showPetSkillList sets numItems to 0 otherwise.
    /// </summary>
    void SkillContentRenderer(int index, GObject obj)
    {
        UI_SkillIcon skillItem = obj as UI_SkillIcon;
        if (index < nowShowPetData.Skills.Count)
        {
            skillItem.GetController("addSkillCon").selectedIndex = 1;
            skillItem.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                ConfigPetSkillMgr.Ins.getVO(nowShowPetData.Skills[index]).icon.ToString());
        }
        else if (index < nowShowPetData.SkillSize)
        {
            skillItem.GetController("addSkillCon").selectedIndex = 2;
        }
        else
        {
            skillItem.GetController("addSkillCon").selectedIndex = 3;
        }

        // Stores the slot index on the item.
        skillItem.data = index;
    }

    /// <summary>
    /// 宠物装备列表
    /// </summary>
    /// <param name="index"></param>
    /// <param name="item"></param>
    private void PetEquipListRenderer(int index, GObject item)
    {
        UI_ItemPublicFrame equipSlot = item as UI_ItemPublicFrame;
        EquipItem equipVO = getPetEquipInfo(petIndexType[index]);
        if (equipVO != null)
        {
            ILGame.CommonConfigEquipData commonConfig = new ILGame.CommonConfigEquipData(equipVO, 2, index + 1, true, false);
            setItemData(equipSlot, commonConfig);
        }
        else
        {
            equipSlot.m_itemIcon.icon = FGUIUtils.setPetEquipIconShow((ILGame.EquipPetType)(index + 1));
            equipSlot.m_qualityCon.selectedIndex = 0;
            // Clears the click handlers so an empty slot does nothing when clicked, even if it
            // held an item the last time it was rendered.
            equipSlot.onClick.Clear();
        }
    }

    /// <summary>
    /// Linear scan of the shown pet's equipment for the first item whose configured equip type
    /// equals the requested type; returns null when no pet is shown or nothing matches.
    /// </summary>
    private EquipItem getPetEquipInfo(int type)
    {
        if (nowShowPetData != null)
        {
            for (int i = 0; i < nowShowPetData.EquipInfos.Count; i++)
            {
                EquipItem data = nowShowPetData.EquipInfos[i];
                if (ConfigPetEquipMgr.Ins.getPetEquipType(data.ConfigId) == type)
                {
                    return data;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Draws the borrowed-pet lineup. Grid numbers start right after the self slots: with a
    /// PetTestSelfBorrow length of 2, index 0 maps to grid 3 and index 1 to grid 4. The number of
    /// entries comes from PetTestBorrow.Length in RefreshList.
    /// </summary>
    void LineUpRender(int index, GObject item)
    {
        UI_PetSelectBtn2 btn0 =
            item as UI_PetSelectBtn2;

        int grid = index + ConfigAllControlVO.PetTestSelfBorrow.Length + 1;
        ILGame.PetData petData =
            PetTestModel.Ins.GetPetDataByGrid(grid);
        if (petData == null)
        {
            // An empty grid resets all three controllers to 0 so no icon or quality frame from an
            // earlier render remains.
            btn0.m_borrowState.selectedIndex = 0;
            btn0.m_showPetHeadCon.selectedIndex = 0;
            btn0.m_qualityCon.selectedIndex = 0;
        }
        else
        {
            btn0.m_borrowState.selectedIndex = 1;
            btn0.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
            btn0.m_qualityCon.selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
            btn0.m_showPetHeadCon.selectedIndex = 1;
        }

        // isSelf is 0 for lineup slots, while SetMyPetInfo sets it to 1 for the two own slots.
        btn0.m_isSelf.selectedIndex = 0;
        btn0.m_stateCtr.selectedIndex = 0;

        // The return button carries type 2 and this grid, which RetrunClick sends back unchanged.
        GridData data = new GridData();
        data.type = 2;
        data.grid = grid;
        btn0.m_retrunBtn.data = data;
        btn0.m_retrunBtn.onClick.Add(RetrunClick);
    }

    /// <summary>
    /// Sends ReqPetTestNotUse with the type and grid stored by LineUpRender; the cast assumes the
    /// sender's data is a GridData.
    /// </summary>
    private void RetrunClick(EventContext context)
    {
        GridData data = (GridData)(context.sender as GObject).data;
        ProxyMgr.Ins.dungeonProxy.ReqPetTestNotUse(data.type, data.grid);
    }

    /// <summary>
    /// Draws one shared-pool entry from commonPetList, taking its icon and quality from the
    /// enemy-base config keyed by the pet's ConfigId.
    /// </summary>
    void SharePetRender(int index, GObject item)
    {
        UI_PetSelectBtn1 btn =
            item as UI_PetSelectBtn1;

        PBPetTestCommon commonObj =
            commonPetList[index];

        PBPet petInfo = commonObj.PetInfo;

        UI_PetHendShow header =
            btn.m_PetAvatar as UI_PetHendShow;
        header.m_showPetHeadCon.selectedIndex = 1;
        header.m_qualityCon.selectedIndex =
            ConfigEnemyBaseMgr.Ins.getVO(petInfo.ConfigId).petQuality;
        header.icon = FGUIUtils.GetLoaderUrl("UI_Public",
            ConfigEnemyBaseMgr.Ins.getVO(petInfo.ConfigId).icon_pethead);

        btn.m_isState.selectedIndex = 0;

        // Only the shared record is stored; ShowAttrInfo turns its PBPet into a PetData when the
        // item is clicked.
        ShowAttrData data = new ShowAttrData(commonObj);
        btn.data = data;
        btn.onClick.Add(ShowAttrInfo);
        // Every redraw leaves the item unselected, in line with RefreshPetCommon clearing
        // nowShowPetData on this tab.
        btn.selected = false;
    }


    /// <summary>
    /// Draws one of the player's own pets. The state index ends as 0 when the pet is not placed, 1
    /// when it is placed and is the pet in grid 1, and 2 whenever Status is 2, which overrides
    /// both. Example: a pet in grid 1 with Status 2 shows state 2.
    /// </summary>
    void MyPetRender(int index, GObject item)
    {
        UI_PetSelectBtn1 btn =
            item as UI_PetSelectBtn1;


        ILGame.PetData pet =
            myPetDataList[index];

        UI_PetHendShow header =
            btn.m_PetAvatar as UI_PetHendShow;

        header.m_qualityCon.selectedIndex =
            ConfigEnemyBaseMgr.Ins.getVO(pet.EnemyBaseId).petQuality;
        header.m_showPetHeadCon.selectedIndex = 1;
        header.icon = FGUIUtils.GetLoaderUrl("UI_Public",
            ConfigEnemyBaseMgr.Ins.getVO(pet.EnemyBaseId).icon_pethead);

        //是否当期精灵
        ILGame.PetData mainEntry =
            PetTestModel.Ins.GetPetDataByGrid(1);

        // GetPetData returns null for a pet that is not placed in the test model.
        if (PetTestModel.Ins.GetPetData(pet.Id) == null)
        {
            btn.m_isState.selectedIndex = 0;
            if (pet.Status == 2)
            {
                btn.m_isState.selectedIndex = 2;
            }
        }
        else
        {
            if (mainEntry != null)
            {
                if (mainEntry.Id == pet.Id)
                {
                    btn.m_isState.selectedIndex = 1;
                }
            }

            if (pet.Status == 2)
            {
                btn.m_isState.selectedIndex = 2;
            }
        }

        // Own pets store their PetData directly, so no conversion is needed on click.
        ShowAttrData data = new ShowAttrData(null, pet);
        btn.data = data;
        btn.onClick.Add(ShowAttrInfo);

        btn.selected = false;
    }

    /// <summary>
    /// Reads the clicked item's ShowAttrData and shows its pet. A shared record takes priority: a
    /// new PetData is built from its PBPet on every click, so a shared pet never uses an earlier
    /// instance.
    /// </summary>
    void ShowAttrInfo(EventContext context)
    {
        ShowAttrData data = (ShowAttrData)(context.sender as GObject).data;
        nowShowPetData = data._petData;
        PBPetTestCommon common = data._common;
        if (common != null)
        {
            nowShowPetData = new ILGame.PetData();
            nowShowPetData.setPetData(common.PetInfo);
        }

        SetPetDetail();
    }

    /// <summary>
    /// Registers both handlers before the base call; RemoveListener unregisters the same two pairs.
    /// </summary>
    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener<AckPetTestCommon>(EventID.Dungeon_PetTestCommon_Update,
            RefreshPetCommon);
        BrinoVex.EventDispatcher.AddEventListener<AckPetTestInfo>(EventID.Dungeon_PetTestMain_Update,
            RefreshDetailView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener<AckPetTestCommon>(EventID.Dungeon_PetTestCommon_Update,
            RefreshPetCommon);
        BrinoVex.EventDispatcher.RemoveEventListener<AckPetTestInfo>(EventID.Dungeon_PetTestMain_Update,
            RefreshDetailView);
        base.RemoveListener();
    }

    /// <summary>
    /// Redraws from PetModel and PetTestModel state. It runs on Dungeon_PetTestMain_Update and once
    /// from Show with the cached test info.
    /// </summary>
    void RefreshDetailView(AckPetTestInfo obj)
    {
        // Clearing first makes SetPetDetail, called inside RefreshView, take its empty branch, so
        // a pet whose placement just changed is not left on the panel.
        nowShowPetData = null;
        //数据刷新
        RefreshData();
        RefreshView();
        RefreshList();
    }

    /// <summary>
    /// The own list takes its count from myPetDataList. The lineup takes PetTestBorrow.Length,
    /// while LineUpRender offsets grids by PetTestSelfBorrow.Length.
    /// </summary>
    private void RefreshList()
    {
        window.m_myPetList.numItems = myPetDataList.Count;
        window.m_lineUpList.numItems = ConfigAllControlVO.PetTestBorrow.Length;
    }

    /// <summary>
    /// Replaces the list reference with PetModel's list; MyPetRender indexes into it, so
    /// RefreshList must follow.
    /// </summary>
    void RefreshData()
    {
        myPetDataList = PetModel.Ins.getPetListData();
    }

    void RefreshView()
    {
        SetPetDetail();
        SetMyPetInfo(1, window.m_myPet1);
        SetMyPetInfo(2, window.m_myPet2);
    }

    /// <summary>
    /// Draws an own slot for grid 1 or 2 from the test model. stateCtr is 1 only for the grid equal
    /// to PetTestWarPlace and 0 for the other. An empty grid resets the head, quality and borrow
    /// controllers to 0.
    /// </summary>
    void SetMyPetInfo(int grid, UI_PetSelectBtn2 btn)
    {
        ILGame.PetData petData =
            PetTestModel.Ins.GetPetDataByGrid(grid);
        if (grid == ConfigAllControlVO.PetTestWarPlace)
        {
            btn.m_stateCtr.selectedIndex = 1;
        }
        else
        {
            btn.m_stateCtr.selectedIndex = 0;
        }

        if (petData == null)
        {
            btn.m_borrowState.selectedIndex = 0;
            btn.m_showPetHeadCon.selectedIndex = 0;
            btn.m_qualityCon.selectedIndex = 0;
        }
        else
        {
            btn.m_borrowState.selectedIndex = 1;

            btn.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
            btn.m_qualityCon.selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
            btn.m_showPetHeadCon.selectedIndex = 1;
        }

        btn.m_isSelf.selectedIndex = 1;
    }


    /// <summary>
    /// Fills the detail panel from nowShowPetData, or resets every label, the model and both
    /// sub-lists when it is null. Most stat pairs show the current value from AttriButes beside the
    /// base value from BaseAttrs, with "0" when a key is missing.
    /// </summary>
    void SetPetDetail()
    {
        if (nowShowPetData != null)
        {
            window.m_petDetailInfo.m_petName.title = nowShowPetData.Name;
            window.m_petDetailInfo.m_bindState.GetController("bindStateCon").selectedIndex =
                nowShowPetData.Binding;
            window.m_petDetailInfo.m_petLevel
                .SetVar("transmigration", nowShowPetData.Transmigration.ToString())
                .SetVar("level", nowShowPetData.Level.ToString()).FlushVars();
            window.m_petDetailInfo.m_petGrowState.GetController("petGrowUpStateCon")
                .selectedIndex = nowShowPetData.Blood;
            // On the own-pet tab the player's role name is shown; on the shared tab the pet's
            // MasterName is shown.
            window.m_petDetailInfo.m_playerName.title = window.m_tabCtr.selectedIndex == 0
                ? PlayerModel.Ins.PlayerData.RoleName : nowShowPetData.MasterName;
            window.m_petDetailInfo.m_loyal.title =
                nowShowPetData.Loyal.ToString();
            window.m_petDetailInfo.m_quality.GetController("gradeCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(nowShowPetData.EnemyBaseId).petQuality;
            window.m_petDetailInfo.m_PropertyContent.m_nowHp.text =
                nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.maxHp)
                    ? nowShowPetData.AttriButes[ConfigDefinitionVO.maxHp].ToString()
                    : "0";
            window.m_petDetailInfo.m_PropertyContent.m_initialHp.text =
                nowShowPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.hp)
                    ? nowShowPetData.BaseAttrs[ConfigDefinitionVO.hp].ToString()
                    : "0";
            window.m_petDetailInfo.m_PropertyContent.m_nowAtk.text =
                nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.attack)
                    ? nowShowPetData.AttriButes[ConfigDefinitionVO.attack].ToString()
                    : "0";
            window.m_petDetailInfo.m_PropertyContent.m_initiaAtk.text =
                nowShowPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack)
                    ? nowShowPetData.BaseAttrs[ConfigDefinitionVO.attack].ToString()
                    : "0";
            window.m_petDetailInfo.m_PropertyContent.m_nowDef.text =
                nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.def)
                    ? nowShowPetData.AttriButes[ConfigDefinitionVO.def].ToString()
                    : "0";
            window.m_petDetailInfo.m_PropertyContent.m_initiaDef.text =
                nowShowPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.def)
                    ? nowShowPetData.BaseAttrs[ConfigDefinitionVO.def].ToString()
                    : "0";
            window.m_petDetailInfo.m_PropertyContent.m_nowDex.text =
                nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.quick)
                    ? nowShowPetData.AttriButes[ConfigDefinitionVO.quick].ToString()
                    : "0";
            window.m_petDetailInfo.m_PropertyContent.m_initiaDex.text =
                nowShowPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick)
                    ? nowShowPetData.BaseAttrs[ConfigDefinitionVO.quick].ToString()
                    : "0";

            // IsMM picks which four attributes feed the land, water, fire and wind labels: the
            // Maleifeiya set, or the earth, water, fire and wind keys.
            if (PetModel.Ins.IsMM(nowShowPetData.EnemyBaseId))
            {
                window.m_petDetailInfo.m_PropertyContent.m_land.title =
                    nowShowPetData.AttriButes.ContainsKey(
                        ConfigDefinitionVO.tghOfMaleifeiya)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.tghOfMaleifeiya].ToString()
                        : "0";
                window.m_petDetailInfo.m_PropertyContent.m_water.title =
                    nowShowPetData.AttriButes.ContainsKey(
                        ConfigDefinitionVO.vitalOfMaleifeiya)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.vitalOfMaleifeiya].ToString()
                        : "0";
                window.m_petDetailInfo.m_PropertyContent.m_fire.title =
                    nowShowPetData.AttriButes.ContainsKey(
                        ConfigDefinitionVO.strOfMaleifeiya)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.strOfMaleifeiya].ToString()
                        : "0";
                window.m_petDetailInfo.m_PropertyContent.m_wind.title =
                    nowShowPetData.AttriButes.ContainsKey(
                        ConfigDefinitionVO.dexOfMaleifeiya)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.dexOfMaleifeiya].ToString()
                        : "0";
            }
            else
            {
                window.m_petDetailInfo.m_PropertyContent.m_land.title =
                    nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.earth)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.earth].ToString()
                        : "0";
                window.m_petDetailInfo.m_PropertyContent.m_water.title =
                    nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.water)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.water].ToString()
                        : "0";
                window.m_petDetailInfo.m_PropertyContent.m_fire.title =
                    nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.fire)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.fire].ToString()
                        : "0";
                window.m_petDetailInfo.m_PropertyContent.m_wind.title =
                    nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.wind)
                        ? nowShowPetData.AttriButes[ConfigDefinitionVO.wind].ToString()
                        : "0";
            }

            // The indexers below assume the returned dictionary holds every key they read; a
            // missing key would throw KeyNotFoundException.
            petAttriDic=  PetModel.Ins.returnPetAttriButes(
                nowShowPetData);
            window.m_petDetailInfo.m_PropertyContent.m_growUpHp.text = petAttriDic[ILGame.PetAttriButesViewType.hp].ToString();
            window.m_petDetailInfo.m_PropertyContent.m_growUpAtk.text = petAttriDic[ILGame.PetAttriButesViewType.atk].ToString();
            window.m_petDetailInfo.m_PropertyContent.m_growUpDef.text = petAttriDic[ILGame.PetAttriButesViewType.def].ToString();
            window.m_petDetailInfo.m_PropertyContent.m_growUpDex.text = petAttriDic[ILGame.PetAttriButesViewType.dex].ToString();


            // Set only by the Level 140+, Transmigration 1 branch, which fills the fighting value
            // itself; the other branches leave it to the check after the chain.
            bool haveGrowth = false;
            // At level 1 or below, every forecast and the total growth show "0.000"; the fighting
            // value is still filled after the chain.
            if (nowShowPetData.Level <= 1)
            {
                window.m_petDetailInfo.m_PropertyContent.m_forecastHp.text = "0.000";
                window.m_petDetailInfo.m_PropertyContent.m_forecasAtk.text = "0.000";
                window.m_petDetailInfo.m_PropertyContent.m_forecasDef.text = "0.000";
                window.m_petDetailInfo.m_PropertyContent.m_forecasDex.text = "0.000";
                window.m_petDetailInfo.m_PropertyContent.m_totalGrowth.text = "0.000";
            }
            else if (nowShowPetData.Level >= 140 && nowShowPetData.Transmigration == 1)
            {
                var dci = PetModel.Ins.returnPetEquipAttri(nowShowPetData.EquipInfos);
                double maxHp =
                    petAttriDic[ILGame.PetAttriButesViewType.hpMax] -
                    (dci.ContainsKey(ILGame.ConfigDefinitionVO.maxHp)
                        ? dci[ILGame.ConfigDefinitionVO.maxHp]
                        : 0);

                double maxAtk =
                    petAttriDic[ILGame.PetAttriButesViewType.atkMax] -
                    (dci.ContainsKey(ILGame.ConfigDefinitionVO.attack)
                        ? dci[ILGame.ConfigDefinitionVO.attack]
                        : 0);

                double maxDef =
                    petAttriDic[ILGame.PetAttriButesViewType.defMax] -
                    (dci.ContainsKey(ILGame.ConfigDefinitionVO.def)
                        ? dci[ILGame.ConfigDefinitionVO.def]
                        : 0);

                double maxDex =
                    petAttriDic[ILGame.PetAttriButesViewType.dexMax] -
                    (dci.ContainsKey(ILGame.ConfigDefinitionVO.quick)
                        ? dci[ILGame.ConfigDefinitionVO.quick]
                        : 0);
                
                window.m_petDetailInfo.m_PropertyContent.m_forecastHp.text =
                    string.Format("{0}[color=#00820c]{1}[/color]",
                        maxHp, dci.ContainsKey(ILGame.ConfigDefinitionVO.maxHp)
                            ? "+" + dci[ILGame.ConfigDefinitionVO.maxHp].ToString()
                            : "");

                window.m_petDetailInfo.m_PropertyContent.m_forecasAtk.text =
                    string.Format("{0}[color=#00820c]{1}[/color]",
                        maxAtk, dci.ContainsKey(ILGame.ConfigDefinitionVO.attack)
                            ? "+" + dci[ILGame.ConfigDefinitionVO.attack].ToString()
                            : "");
                window.m_petDetailInfo.m_PropertyContent.m_forecasDef.text =
                    string.Format("{0}[color=#00820c]{1}[/color]",
                        maxDef, dci.ContainsKey(ILGame.ConfigDefinitionVO.def)
                            ? "+" + dci[ILGame.ConfigDefinitionVO.def].ToString()
                            : "");
                window.m_petDetailInfo.m_PropertyContent.m_forecasDex.text =
                    string.Format("{0}[color=#00820c]{1}[/color]",
                        maxDex, dci.ContainsKey(ILGame.ConfigDefinitionVO.quick)
                            ? "+" + dci[ILGame.ConfigDefinitionVO.quick].ToString()
                            : "");
                // Total growth from returnPetEquipGrowth, shown to three decimals. The gap to
                // petAttriDic growth is appended only when positive: a growth of 1.250 against a
                // total of 1.200 shows 1.200 followed by +0.050.
                double totalGrowth = PetModel.Ins.returnPetEquipGrowth(
                    nowShowPetData, dci);

                window.m_petDetailInfo.m_PropertyContent.m_totalGrowth.text = string.Format(
                    
                    "{0}[color=#00820c]{1}[/color]", totalGrowth.ToString("#0.000")
                    ,(petAttriDic[ILGame.PetAttriButesViewType.growth]- totalGrowth)>0? ("+"+(petAttriDic[ILGame.PetAttriButesViewType.growth]- totalGrowth).ToString("#0.000")):"");

                double petF = PetModel.Ins.returnPetFightingNew(nowShowPetData, 2);
                window.m_petDetailInfo.m_PropertyContent.m_fighting.text = petF.ToString();
                haveGrowth = true;
            }
            else
            {
                window.m_petDetailInfo.m_PropertyContent.m_forecastHp.text =
                    petAttriDic[ILGame.PetAttriButesViewType.hpMax].ToString();
                window.m_petDetailInfo.m_PropertyContent.m_forecasAtk.text =
                    petAttriDic[ILGame.PetAttriButesViewType.atkMax].ToString();

                window.m_petDetailInfo.m_PropertyContent.m_forecasDef.text =
                    petAttriDic[ILGame.PetAttriButesViewType.defMax].ToString();

                window.m_petDetailInfo.m_PropertyContent.m_forecasDex.text =
                    petAttriDic[ILGame.PetAttriButesViewType.dexMax].ToString();
                
                window.m_petDetailInfo.m_PropertyContent.m_totalGrowth.text =  petAttriDic[ILGame.PetAttriButesViewType.growth].ToString("#0.000");
            }

            // Covers the two branches that did not write the fighting value.
            if (!haveGrowth)
            {
                window.m_petDetailInfo.m_PropertyContent.m_fighting.text = PetModel.Ins.returnPetFightingNew(
                    nowShowPetData, 2).ToString();
            }

            // The model is created once, on the first shown pet, and later only has its animation
            // switched; the reset branch touches it only if it exists.
            if (model == null)
            {
                model = AddAnimator((uint)ConfigEnemyBaseMgr.Ins.getVO(nowShowPetData.EnemyBaseId).petSkin,
                    window.m_petDetailInfo.m_petModel);
            }
            else
            {
                model.SetAnimation((uint)ConfigEnemyBaseMgr.Ins.getVO(nowShowPetData.EnemyBaseId).petSkin);
            }

            // The fight rank is passed straight to showOrConcealEffect; the empty-panel branch
            // passes 0 as well.
            if (nowShowPetData.PetFightRank != 0)
            {
                model.showOrConcealEffect(nowShowPetData.PetFightRank);
            }
            else
            {
                model.showOrConcealEffect(0);
            }

            // Blood 2 turns the highlight on; the same Blood value drives the grow-state
            // controller at the top of this method.
            if (nowShowPetData.Blood == 2)
            {
                model.ChangeHighLight(true);
            }
            else
            {
                model.ChangeHighLight(false);
            }


            // Setting numItems runs the renderers, which read nowShowPetData, so these calls must
            // come after the field is set.
            showPetSkillList(nowShowPetData);
            showPetEquipList(nowShowPetData);
            // The previous-name button is shown only for pets with Transmigration other than 0.
            if (nowShowPetData.Transmigration == 0)
            {
                window.m_petDetailInfo.m_previousName.visible = false;
            }
            else
            {
                window.m_petDetailInfo.m_previousName.visible = true;
            }
        }
        else
        {
            nowShowPetData = null;
            window.m_petDetailInfo.m_petName.title = "";
            window.m_petDetailInfo.m_bindState.GetController("bindStateCon")
                .selectedIndex = 0;
            window.m_petDetailInfo.m_petLevel
                .SetVar("transmigration", "0").SetVar("level", "0")
                .FlushVars();
            window.m_petDetailInfo.m_petGrowState.GetController("petGrowUpStateCon")
                .selectedIndex = 0;
            window.m_petDetailInfo.m_playerName.title = "";
            window.m_petDetailInfo.m_loyal.title = "";
            window.m_petDetailInfo.m_quality.GetController("gradeCon").selectedIndex = 0;
            window.m_petDetailInfo.m_PropertyContent.m_nowHp.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_initialHp.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_nowAtk.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_initiaAtk.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_nowDef.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_initiaDef.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_nowDex.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_initiaDex.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_land.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_water.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_fire.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_wind.text = "0";
            window.m_petDetailInfo.m_PropertyContent.m_growUpHp.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_growUpAtk.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_growUpDef.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_growUpDex.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_forecastHp.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_forecasAtk.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_forecasDef.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_forecasDex.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_totalGrowth.text = "0.000";
            window.m_petDetailInfo.m_PropertyContent.m_fighting.text = "0";

            // Skin 0 and effect 0 are passed to reset a model created earlier; no model is created
            // while nothing is shown.
            if (model != null)
            {
                model.SetAnimation(0);
                model.showOrConcealEffect(0);
            }

            showPetSkillList(null);
            showPetEquipList(null);
        }
    }

    /// <summary>
    /// 展示宠物技能列表
    /// </summary>
    /// <param name="data"></param>
    void showPetSkillList(ILGame.PetData data)
    {
        if (data != null)
        {
            window.m_petDetailInfo.m_petSkillList.numItems = 12;
        }
        else
        {
            window.m_petDetailInfo.m_petSkillList.numItems = 0;
        }
    }

    /// <summary>
    /// 宠物的装备列表。
    /// </summary>
    /// <param name="data"></param>
    void showPetEquipList(ILGame.PetData data)
    {
        if (data != null)
        {
            window.m_petDetailInfo.m_petEquipList.numItems = 4;
        }
        else
        {
            window.m_petDetailInfo.m_petEquipList.numItems = 0;
        }
    }

    /// <summary>
    /// Stores the new shared-pool reply and rebuilds commonPetList from it. The selection is
    /// cleared only when the shared tab is active, because the shown pet came from the old pool.
    /// </summary>
    void RefreshPetCommon(AckPetTestCommon obj)
    {
        cmdInfo = obj;
        if (window.m_tabCtr.selectedIndex == 1)
        {
            nowShowPetData = null;
        }

        commonPetList.Clear();

        foreach (PBPetTestCommon petInfo in cmdInfo.PetList)
        {
            // Pets the player lent out themselves are left out of the visible list but stay in
            // cmdInfo.
            if (petInfo.LendPid != PlayerModel.Ins.PlayerData.RoleId)
            {
                commonPetList.Add(petInfo);
            }
        }

        // The list is redrawn before RefreshView, so the shared items and the slots are both
        // current when the panel is drawn.
        RefreshPetCommonList();
        RefreshView();
    }


    private void RefreshPetCommonList()
    {
        window.m_petCommonLibraryList.numItems = commonPetList.Count;
    }


    /// <summary>
    /// Requests the shared pool and redraws at once from the cached test info, so the own pets and
    /// slots show before the reply; the shared list fills when Dungeon_PetTestCommon_Update
    /// arrives.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        ProxyMgr.Ins.dungeonProxy.ReqPetTestCommon();
        RefreshDetailView(PetTestModel.Ins.cmdInfo);
    }

    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<PetCommonLibraryWindow>();
    }

    /// <summary>
    /// Type and grid carried by a lineup return button and sent as-is to ReqPetTestNotUse.
    /// </summary>
    private class GridData
    {
        public int type;

        public int grid;
    }

    /// <summary>
    /// 界面数据
    /// </summary>
    private class ShowAttrData
    {
        public PBPetTestCommon _common;
        public ILGame.PetData _petData;

        public ShowAttrData(PBPetTestCommon common = null, ILGame.PetData petData = null)
        {
            _common = common;
            _petData = petData;
        }
    }

    /// <summary>
    /// Searches the full cached reply, including the player's own lent pets, and returns the first
    /// entry whose pet id matches. It returns null before any reply has arrived or when no entry
    /// matches.
    /// </summary>
    public PBPetTestCommon GetCommonInfoByPetId(int petId)
    {
        if (cmdInfo == null)
        {
            return null;
        }

        foreach (PBPetTestCommon petTestCommon in cmdInfo.PetList)
        {
            if (petTestCommon.PetInfo.Id == petId)
            {
                return petTestCommon;
            }
        }

        return null;
    }
}
