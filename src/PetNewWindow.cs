/*
 * Drives the pet management window: a virtual list of bag slots on the left, a header for the
 * selected pet, and tab pages for attributes, runes, aptitude, skills and skins, plus pop-up
 * panels for the training hint and MM fostering. Data moves in one direction: Show or a server
 * event calls refreshView, which reloads petData from PetModel, sizes the list from the bag size
 * and simulates a click on the selected row. That click calls showPetAttri, which sets
 * nowSelectPetData and petAttriDic and then has updateViewShow render the active tab. Renderers
 * read the shared selection fields instead of taking arguments, so they only work after a
 * selection. Button handlers send requests through petProxy, and the replies come back through the
 * events registered in AddListener. Init must run before AddListener, because AddListener calls
 * PetSkinViewScript without a null check.
 */
using FairyGUI;
using Google.Protobuf.Collections;
using ILGame;
using ProtoVO;
using System;
using System.Collections.Generic;
using System.Linq;
using UI_Public;
using UI_Pet;
using UnityEngine;
using Zero;
using BrinoVex;

/// <summary>
/// Holds one selection (selectPetIndex, selectPetId, nowSelectPetData) that every tab, renderer and
/// button handler reads, plus separate state for the skill shop, the talent list, the MM foster
/// panel and the skin page.
/// </summary>
public class PetNewWindow : UIBaseViewMode
{
    public override string name => "PetNewWindow";

    public override string Package => "UI_Pet";

    /// <summary>
    /// Builds a new list on every get; UI_Public is the package that the icon loader URLs in the
    /// renderers point into.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");

            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    private UI_PetNewWindow window;

    private UI_PetAttributeNewView petAttributeNewView;//属性界面
    private UI_PetAptitudeNewView petAptitudeNewView;//品阶
    private UI_PetSkillNewView petSkillNewView;//技能界面
    private UI_PetSkinView petSkinView;//外观界面
    private UI_PetSkillShopNewView petSkillShopNewView;//技能商店
    private UI_TrainingContentNewView trainingContentNewView;//重生
    private UI_PetMMCultivateNewView petMMCultivateNewView;//MM培养

    /// <summary>
    /// Zero means no pet is selected; the lock, delete, previous-name, battle and ride handlers do
    /// nothing while it is zero.
    /// </summary>
    private int selectPetId;//选择的宠物ID
    /// <summary>
    /// Either the full list from PetModel or, on the skin page, only the pets whose type has skins;
    /// row indices of m_petList index into whichever list is current.
    /// </summary>
    private List<PetData> petData;//宠物数据
    /// <summary>
    /// Null when the selected row is an empty slot; the attribute, aptitude, MM stone and talent
    /// renderers read it without a null check, so their lists are sized to zero whenever it is
    /// null.
    /// </summary>
    private PetData nowSelectPetData;//选取的宠物膨胀数据
    /// <summary>
    /// Row index in m_petList, not a pet index; it can be at or beyond petData.Count when an empty
    /// or extension slot was clicked, which is why handlers compare it with petData.Count before
    /// indexing.
    /// </summary>
    private int selectPetIndex;//选中的宠物序号

    /// <summary>
    /// Replaced on every non-null selection by PetModel.returnPetAttriButes; the aptitude renderers
    /// index it directly by growth, hp, hpMax and similar keys, so it must already hold the current
    /// pet's values when those lists are sized.
    /// </summary>
    private Dictionary<PetAttriButesViewType, double> petAttriDic = new Dictionary<PetAttriButesViewType, double>();

    /// <summary>
    /// One model per foster grid, keyed by the 1-based grid number, so re-rendering a grid reuses
    /// its model and only changes the animation.
    /// </summary>
    private Dictionary<int, UIModel> modelDic = new Dictionary<int, UIModel>();

    /// <summary>
    /// Main pet model, created on the first non-null selection and reused with SetAnimation
    /// afterwards.
    /// </summary>
    private UIModel model;
    /// <summary>
    /// Its BagSize decides how many rows the pet list shows and which rows count as owned, empty or
    /// extension slots.
    /// </summary>
    private AckUpdatePet ackUpdate;//背包扩展数据

    /// <summary>
    /// Rebuilt by updatePetSkillView; the shop renderer indexes it by row, so the shop list size
    /// must come from its Count.
    /// </summary>
    private List<ConfigPetSkillVO> shopShowPetSkillData;//商店的宠物技能
    /// <summary>
    /// The value -1 means no grid chosen, and learning is then refused. As a field it starts at 0
    /// until a grid click or a null pet sets it.
    /// </summary>
    private int nowSelectSkillGridIndex;//当前选中的技能格子

    /// <summary>
    /// Loaded once in Init and keyed by the same 1-based grid number used by mmFosterInfo; its
    /// Count also sets how many foster rows are drawn.
    /// </summary>
    private Dictionary<int, List<ConfigFosterVO>> configFosterVOList;
    private List<ConfigFosterVO> nowSelectFosterVoList;
    private ConfigFosterVO nowSelectFosterData;
    private AckPetMMFoster petMMFosterData;
    /// <summary>
    /// Null until the first foster reply arrives; after that it is cleared and refilled from each
    /// reply, keyed by PBMMFosterInfo.Index.
    /// </summary>
    private Dictionary<int, PBMMFosterInfo> mmFosterInfo;
    /// <summary>
    /// Grid numbers the server reports as unlocked; judgeGridIsOpen treats a null list as nothing
    /// unlocked.
    /// </summary>
    private List<int> nowUnlocks;
    /// <summary>
    /// Grid number the foster panel is working on; clearSelect sets it to -1.
    /// </summary>
    private int nowSelectIndex;

    /// <summary>
    /// Empty grid picked in the foster panel, waiting for a pet to be sent into it; -1 when none,
    /// reset by Show and after each send.
    /// </summary>
    private int petMMPutInIndex;

    private PetRunesView petRunesView;

    /// <summary>
    /// Kept between refreshes so the talent list can re-click the row the player had open.
    /// </summary>
    private int talentSkillClickIndex;//选中的天赋技能下标

    private PetSkinView PetSkinViewScript;
    private int pageBtnIndex;//皮肤按钮下标
    private ConfigSkinPetVO skinPetVO;//获取 对应的宠物皮肤ID 在 表格（ConfigSkinPetVO）中对应的数据

    private bool isAppearance = true;//是否是 穿戴外观的状态
    private bool isAttribute;//是否是 穿戴属性的状态
    private bool isGet = true;// 宠物皮肤表中的ID 根据服务器给的ID 添加 所拥有的 id 数据 进行判断 是否是已购买

    /// <summary>
    /// Last skin model id delivered by the PetSkinModelUpdate event; the buy and wear buttons send
    /// this id.
    /// </summary>
    uint SkinModelIdd;//保存 当前选中的宠物皮肤ID

    /// <summary>
    /// The window and each sub-view must be cached before the renderers are bound, because the
    /// renderers reach them through these fields.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_PetNewWindow>();

        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        InitResource(window.m_cnt_resource);

        petAttributeNewView = window.m_petAttributeNewView;
        petAptitudeNewView = window.m_petAptitudeNewView;
        petSkillNewView = window.m_petSkillNewView;
        petSkillShopNewView = window.m_petSkillShopNewView;
        trainingContentNewView = window.m_trainingContentNewView;
        petMMCultivateNewView = window.m_petMMCultivateNewView;
        petSkinView = window.m_PetSkinView;

        // Created and shown immediately so it exists before AddListener, which calls it without a
        // null check.
        PetSkinViewScript = new PetSkinView();
        PetSkinViewScript.Init(window, this);
        PetSkinViewScript.Show();

        window.m_petAtlasButton.onClick.Add(petAtlasButtonClick);
        window.m_storeHouseButton.onClick.Add(storeHouseButtonClick);
        window.m_delete.onClick.Add(deleteClick);
        window.m_alterName.onClick.Add(alterNameClick);

        // Rows are recycled, so each row's item index travels in comp.data rather than in the
        // component itself.
        window.m_petList.itemRenderer = AttriPetListRenderer;
        // Any tab change re-renders the newly shown page for the current nowSelectPetData.
        window.m_pageCon.onChanged.Add(updateViewShow);

        window.m_petLockBtn.onClick.Add(petLockBtnOnClick);
        window.m_addLoyal.onClick.Add(addLoyalClick);
        window.m_previousName.onClick.Add(previousNameButtonClick);

        window.m_rebirthButton.onClick.Add(rebirthButtonClick);

        window.m_mmFairyStoneItemList.itemRenderer = mmFairyStoneItemListRenderer;
        window.m_fosterMMButton.onClick.Add(openFosterMMView);
        window.m_petSafetyLock.onClick.Add(petSafetyLockClick);
        window.m_fightTypeCon.onChanged.Add(fightTypeChanged);

        // In a FairyGUI virtual list only visible rows exist as children, so refreshView converts
        // item indices with ItemIndexToChildIndex before calling GetChildAt.
        window.m_petList.SetVirtual();

        FGUIUtils.SetSignTipsDec(89, window.m_isRank);

        petAttributeNewView.m_basicsAttriList.itemRenderer = basicsAttriListRenderer;
        petAttributeNewView.m_advancedAttriList.itemRenderer = advancedAttriListRenderer;
        petAttributeNewView.m_itemAddLoyal.onClick.Add(itemAddLoyalClick);
        petAttributeNewView.m_expAddLoyal.onClick.Add(expAddLoyalClick);
        petAttributeNewView.m_outBoundBtn.onClick.Add(outBoundBtnClick);
        petAttributeNewView.m_riDingBtn.onClick.Add(riDingBtnClick);
        petAttributeNewView.m_fosterMMButton.onClick.Add(fosterMMButtonClick);
        petAttributeNewView.m_lingShiTips.onClick.Add(lingShiTipsClick);

        petAptitudeNewView.m_growthList.itemRenderer = growthListRenderer;
        petAptitudeNewView.m_InitialList.itemRenderer = InitialListRenderer;
        petAptitudeNewView.m_fullLevelList.itemRenderer = fullLevelListRenderer;
        petAptitudeNewView.m_melTedBtn.onClick.Add(melTedBtnClick);
        petAptitudeNewView.m_rebirthBtn.onClick.Add(rebirthBtnClick);

        petSkillNewView.m_skillList.itemRenderer = skillListRenderer;
        petSkillShopNewView.m_skillList.itemRenderer = shopSkillListRenderer;
        window.m_skillShopTouch.onClick.Add(skillShopTouchClick);

        petSkillNewView.m_talentSkillList.itemRenderer = talentSkillListRenderer;
        petSkillNewView.m_cultivateButton.onClick.Add(talentSkillCultivateButtonClick);
        petSkillNewView.m_pageCon.onChanged.Add(skillPageConChanged);

        trainingContentNewView.m_bg.GetChild("closeButton").onClick.Add(trainingContentNewViewCloseButton);
        trainingContentNewView.m_leaveForButton.onClick.Add(leaveForButtonClick);

        petMMCultivateNewView.m_bg.GetChild("closeButton").onClick.Add(petMMCultivateNewViewCloseClick);
        // Read once here; the foster rows and option lists use this snapshot for the rest of the
        // window's life.
        configFosterVOList = ConfigFosterMgr.Ins.getConfigFosterVOList();
        petMMCultivateNewView.m_cultivateList.itemRenderer = cultivateListRenderer;
        petMMCultivateNewView.m_selectConList.itemRenderer = selectConListRenderer;
        petMMCultivateNewView.m_cultivateButton.onClick.Add(cultivateButtonClick);

        // Shares the window and this view model; AddListener and RemoveListener forward to it with
        // null-conditional calls.
        petRunesView = new PetRunesView();
        petRunesView.Init(window, this);

        InitPetSkin();

        // Hides the second entry of the skill page's title list for foreign or area builds.
        if (SDKManager.Ins.IsForeignOrArea())
        {
            petSkillNewView.m_titleList.GetChildAt(1).visible = false;
        }
    }

    /// <summary>
    /// Sets up the three skin action buttons with their title colour index and text, and tags each
    /// page button with a 1-based number.
    /// </summary>
    private void InitPetSkin()
    {
        window.m_generalButtonNew.m_titleColorCon.selectedIndex = 0;
        window.m_generalButtonNew.m_titleText.text = (FGUIUtils.FormatStringByLangID(10006));
        window.m_generalButtonNew.onClick.Add(GeneralButtonNewOnClick);

        window.m_ShowBtn.m_titleColorCon.selectedIndex = 1;
        window.m_ShowBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520445));
        window.m_ShowBtn.onClick.Add(PetSkinAppearanceBtnOnClick);

        window.m_RemoveBtn.m_titleColorCon.selectedIndex = 2;
        window.m_RemoveBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520442));
        window.m_RemoveBtn.onClick.Add(PetSkinAttributeBtnOnClick);

        // The counter is incremented before it is stored, so the first page button carries 1; the
        // button carrying 5 is therefore child 4, the one showPetAttri shows or hides.
        var index = 0;
        foreach (var item in window.m_pageBtnList.GetChildren())
        {
            index++;
            item.data = index;
            item.onClick.Add(pageBtnOnClick);
        }
    }

    /// <summary>
    /// Switches the pet list between the full list and the skin-capable subset, then re-selects the
    /// same pet by Id in the new list.
    /// </summary>
    private void pageBtnOnClick(EventContext obj)
    {
        int i = (int)((GObject)obj.sender).data;
        // Stored before the empty check so later refreshView calls still apply the skin filter
        // even when there are no pets.
        pageBtnIndex = i;
        if (petData.Count == 0)
        {
            return;
        }

        // Remembers the pet to re-select; if the current row is an empty slot past the pets, falls
        // back to the last pet. Example: with 3 pets and row 5 selected, data is petData[2].
        PetData data;
        if (selectPetIndex < petData.Count)
        {
            data = petData[selectPetIndex];
        }
        else
        {
            data = petData[petData.Count - 1];
        }

        // Button 5 is the skin page; only pets whose type has at least one configured skin stay in
        // the list.
        if (i == 5)    //皮肤按钮
        {
            Dictionary<int, List<int>> SkinPetDic = ConfigSkinPetMgr.Ins.getConfigSkinPetDic();
            List<PetData> ReportPetData = new List<PetData>();
            foreach (var item in petData)
            {
                if (SkinPetDic.ContainsKey(item.getPetType) && SkinPetDic[item.getPetType].Count > 0)
                {
                    ReportPetData.Add(item);
                }
            }
            petData = ReportPetData;
            window.m_petList.numItems = ReportPetData.Count;
        }
        else
        {
            petData = PetModel.Ins.getPetListData();
        }
        // Clears the selection so the header and tabs stay empty until the simulated click below
        // picks a pet.
        selectPetId = 0;
        nowSelectPetData = null;

        ackUpdate = PetModel.Ins.returnAckUpDate();
        // The list shows one extra row for bag extension until the bag reaches its maximum.
        // Example: BagSize 10 with max 20 gives 11 rows; BagSize 20 gives 20 rows.
        int num = 0;
        if (ackUpdate.BagSize >= ConfigAllControlVO.getPetMax)
        {
            num = ackUpdate.BagSize;
        }
        else
        {
            num = ackUpdate.BagSize + 1;
        }
        window.m_petList.numItems = num;

        // If the remembered pet is not in the new list, selectPetIndex keeps its old value and
        // that row is selected instead.
        for (int j = 0; j < petData.Count; j++)
        {
            if (petData[j].Id == data.Id)
            {
                selectPetIndex = j;

                break;
            }
        }
        window.m_petList.ScrollToView(selectPetIndex);
        int index = window.m_petList.ItemIndexToChildIndex(selectPetIndex);

        // The child index is compared with the row count; if the selection lies on the extension
        // row, nothing is clicked, because a click there would open the extension prompt through
        // openPetItem.
        if (index < num)
        {
            if (selectPetIndex > ackUpdate.BagSize - 1)
            {
                return;
            }
            window.m_petList.GetChildAt(index).onClick.Call();
        }
        else
        {
            // Falls back to the first visible row, or clears the header and tabs when the list is
            // empty.
            if (window.m_petList.numItems > 0)
            {
                window.m_petList.GetChildAt(0).onClick.Call();
            }
            else
            {
                showPetAttri(null);
            }
        }
    }


    /// <summary>
    /// PetDataUpdate re-runs the whole selection flow, and the other events feed the foster panel,
    /// the skin page and the warehouse refresh.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, refreshView);
        EventDispatcher.AddEventListener<AckPetMMFoster>(EventID.PetMMCultivateUpdate, UpdateMMCultivateData);
        EventDispatcher.AddEventListener<PetSelectpetData>(EventID.PetSkinModelUpdate, UpdatePetSkinModel);
        EventDispatcher.AddEventListener(EventID.PetWarehouseDataUpdate, UpdatePetWarehouseView);

        petRunesView?.AddListener();
        PetSkinViewScript.AddListener();
    }

    /// <summary>
    /// Unregisters the same handlers in the same order, then lets the base class do its own cleanup
    /// last.
    /// </summary>
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, refreshView);
        EventDispatcher.RemoveEventListener<AckPetMMFoster>(EventID.PetMMCultivateUpdate, UpdateMMCultivateData);
        EventDispatcher.RemoveEventListener<PetSelectpetData>(EventID.PetSkinModelUpdate, UpdatePetSkinModel);
        EventDispatcher.RemoveEventListener(EventID.PetWarehouseDataUpdate, UpdatePetWarehouseView);

        petRunesView?.RemoveListener();
        PetSkinViewScript?.RemoveListener();

        base.RemoveListener();
    }

    /// <summary>
    /// Each opening starts on the first row with no foster grid pending; refreshView runs before
    /// the optional page argument is applied.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        selectPetIndex = 0;
        petMMPutInIndex = -1;

        refreshView();

        // An int below 100 selects that tab page, and 100 opens the training hint panel instead;
        // other values are ignored. Example: Show(3) opens the skill page, Show(100) calls
        // rebirthButtonClick. Changing the page fires updateViewShow through the onChanged handler
        // bound in Init.
        if (data != null && data.Length > 0)
        {
            if (data[0] is int)
            {
                int index = (int)data[0];
                if (index < 100)
                {
                    window.m_pageCon.selectedIndex = index;
                }

                if (index == 100)
                {
                    rebirthButtonClick();
                }
            }
        }

        // Runs last so the hidden buttons stay hidden after refreshView has redrawn the window.
        OnIosJudge();
    }

    /// <summary>
    /// When IsIosJudge is true, hides the atlas, storehouse and MM foster entry buttons; otherwise
    /// nothing is changed.
    /// </summary>
    public override void OnIosJudge()
    {
        if (!ConfigServiceMgr.Ins.IsIosJudge())
        {
            return;
        }
        window.m_petAtlasButton.visible = false;
        window.m_storeHouseButton.visible = false;
        window.m_fosterMMButton.visible = false;
    }

    /// <summary>
    /// Unlike pageBtnOnClick, keeps selectPetIndex as a row index instead of re-finding a pet by
    /// Id. Example: after the pet on row 2 of 5 is deleted, row 2 now shows what was row 3.
    /// </summary>
    public void refreshView()
    {
        selectPetId = 0;
        nowSelectPetData = null;
        ackUpdate = PetModel.Ins.returnAckUpDate();
        // On the skin page the full list from PetModel is filtered to skin-capable pets. Other
        // pages reload the full list from PetModel.
        if (pageBtnIndex == 5) //皮肤按钮下标
        {
            Dictionary<int, List<int>> SkinPetDic = ConfigSkinPetMgr.Ins.getConfigSkinPetDic();
            List<PetData> ReportPetData = new List<PetData>();
            foreach (var item in PetModel.Ins.getPetListData())
            {
                if (SkinPetDic.ContainsKey(item.getPetType) && SkinPetDic[item.getPetType].Count > 0)
                {
                    ReportPetData.Add(item);
                }
            }
            petData = ReportPetData;
            window.m_petList.numItems = ReportPetData.Count;
        }
        else
        {
            petData = PetModel.Ins.getPetListData();
        }

        // Same slot count rule as pageBtnOnClick: BagSize rows at the maximum, BagSize + 1 below
        // it.
        int num = 0;
        if (ackUpdate.BagSize >= ConfigAllControlVO.getPetMax)
        {
            num = ackUpdate.BagSize;
        }
        else
        {
            num = ackUpdate.BagSize + 1;
        }
        window.m_petList.numItems = num;
        // Scrolls first so the row exists as a child of the virtual list before its child index is
        // taken.
        window.m_petList.ScrollToView(selectPetIndex);
        int index = window.m_petList.ItemIndexToChildIndex(selectPetIndex);

        if (index < num)
        {
            // A selection on the extension row is not re-clicked, so a data update never reopens
            // the extension prompt.
            if (selectPetIndex > ackUpdate.BagSize - 1)
            {
                return;
            }
            // The simulated click goes through AttriPetListRendererClick, which calls showPetAttri
            // and sets up the header and the current tab.
            window.m_petList.GetChildAt(index).onClick.Call();
        }
        else
        {
            if (window.m_petList.numItems > 0)
            {
                window.m_petList.GetChildAt(0).onClick.Call();
            }
            else
            {
                showPetAttri(null);
            }
        }
    }

    /// <summary>
    /// Opens help popup 84 for the spirit stone counter shown on the attribute page.
    /// </summary>
    private void lingShiTipsClick()
    {
        TipsMgr.Ins.OpenPopup(84, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /// <summary>
    /// Draws three kinds of rows: a pet (index below petData.Count), an owned empty slot (not
    /// touchable) and the extension slot at index BagSize and above (touchable). Example: BagSize
    /// 10, 7 pets, 11 rows gives rows 0-6 as pets, rows 7-9 as empty, and row 10 as extension.
    /// </summary>
    public void AttriPetListRenderer(int index, GObject item)
    {
        UI_PetNewRanking comp = item as UI_PetNewRanking;

        if (index < petData.Count)
        {
            PetData data = petData[index];
            comp.GetController("showTypeCon").selectedIndex = 1;
            comp.m_petName.text = data.Name;
            comp.m_level.SetVar("transmigration", data.Transmigration.ToString()).SetVar("level", data.Level.ToString()).FlushVars();
            comp.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            comp.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // Quality frame and head icon both come from the enemy base config of the pet.
            comp.m_PetAvatar.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            comp.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            // The pet's Status selects the state badge directly; empty slots always use state 0.
            comp.m_isStateCon.selectedIndex = data.Status;
            comp.touchable = true;
            PetUtil.petPropertyShow(comp.m_petNewPropertyItemList, data, false);
            comp.m_PetAvatar.GetController("isFamilyPet").selectedIndex = data.IsFamilyRacePet ? 1 : 0;
            // Family feed marker is decided per pet and per current role id.
            comp.GetController("isFamilyPet").selectedIndex = FamilyMoedl.Ins.IsCanFeed(data.Id, PlayerModel.Ins.PlayerData.RoleId) ? 1 : 0;
        }
        else
        {
            comp.m_isStateCon.selectedIndex = 0;
            if (index > ackUpdate.BagSize - 1)
            {
                comp.m_showTypeCon.selectedIndex = 2;
                comp.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
                comp.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
                comp.touchable = true;
            }
            else
            {
                comp.m_showTypeCon.selectedIndex = 0;
                comp.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
                comp.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
                comp.touchable = false;
            }
            comp.m_PetAvatar.GetController("isFamilyPet").selectedIndex = 0;
            comp.GetController("isFamilyPet").selectedIndex = 0;
        }
        // The row index is stored on the component because virtual rows are reused for different
        // items.
        comp.data = index;
        comp.onClick.Add(AttriPetListRendererClick);
    }

    /// <summary>
    /// Selects the clicked row. For a pet row it shows that pet; for an empty row it clears the
    /// view and, on the extension row, also offers the extension purchase.
    /// </summary>
    private void AttriPetListRendererClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;
        selectPetIndex = index;
        if (index < petData.Count)
        {
            showPetAttri(petData[index]);
        }
        else
        {
            showPetAttri(null);
            if (index > ackUpdate.BagSize - 1)
            {
                openPetItem();
            }
        }

        // Every click resets the fighting toggle to its first type; if the value changes,
        // fightTypeChanged recomputes the fighting number.
        window.m_fightTypeCon.selectedIndex = 0;
    }

    /// <summary>
    /// Offers bag extension only while BagSize is between getPet (inclusive) and getPetMax
    /// (exclusive).
    /// </summary>
    private void openPetItem()
    {
        if (ackUpdate.BagSize < ConfigAllControlVO.getPetMax
            && ackUpdate.BagSize >= ConfigAllControlVO.getPet)
        {
            // The cost table is indexed by how many slots were already bought past the free count,
            // column 1 being the price. Example: getPet 10 and BagSize 12 read
            // petListExtendCost[2, 1].
            int extendPrice = ConfigAllControlVO.petListExtendCost[ackUpdate.BagSize - ConfigAllControlVO.getPet, 1];
            TipsMgr.Ins.OpenUseItemTips(ConfigAllControlVO.getPetItemId, extendPrice, 1, 3);
        }
    }

    /// <summary>
    /// Four rows, one per MM stone attribute, chosen by index; a missing attribute shows 0. The
    /// list is only sized when the selected pet is MM, so nowSelectPetData is set whenever this
    /// runs.
    /// </summary>
    private void mmFairyStoneItemListRenderer(int index, GObject obj)
    {
        UI_mmFairyStoneItem comp = obj as UI_mmFairyStoneItem;
        comp.m_attriTypeCon.selectedIndex = index;
        switch (index)
        {
            case 0:
                comp.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.tghOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.tghOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 1:
                comp.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.vitalOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.vitalOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 2:
                comp.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.strOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.strOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 3:
                comp.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.dexOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.dexOfMaleifeiya].ToString() : "0").FlushVars();
                break;
        }
    }

    /// <summary>
    /// Recomputes the fighting number and redraws the four basic rows, which switch data source
    /// with the same toggle.
    /// </summary>
    private void fightTypeChanged()
    {
        if (nowSelectPetData != null)
        {
            updateFightTypeCon();
            petAttributeNewView.m_basicsAttriList.numItems = 4;
        }
    }

    private void updateFightTypeCon()
    {
        if (nowSelectPetData != null)
        {
            // Toggle index 0 asks PetModel for fighting type 1, any other index for type 2.
            if (window.m_fightTypeCon.selectedIndex == 0)
            {
                window.m_fighting.SetVar("num", PetModel.Ins.returnPetFightingNew(nowSelectPetData, 1).ToString()).FlushVars();
            }
            else
            {
                window.m_fighting.SetVar("num", PetModel.Ins.returnPetFightingNew(nowSelectPetData, 2).ToString()).FlushVars();
            }
        }
    }

    /// <summary>
    /// Runs after warehouse changes: reloads the full list, forces the first tab and the unfiltered
    /// list, then shows the pet on the current row or clears the view when that row has no pet.
    /// </summary>
    private void UpdatePetWarehouseView()
    {
        petData = PetModel.Ins.getPetListData();

        if (petData.Count > 0 && selectPetIndex < petData.Count)
        {
            // pageBtnIndex is reset too, otherwise refreshView would filter to skin-capable pets
            // again.
            window.m_pageCon.selectedIndex = 0;
            pageBtnIndex = 0;
            refreshView();

            if (selectPetIndex < petData.Count)
            {
                showPetAttri(petData[selectPetIndex]);
            }
            else
            {
                showPetAttri(petData[selectPetIndex]);
            }
        }
        else
        {
            window.m_pageCon.selectedIndex = 0;
            pageBtnIndex = 0;
            refreshView();
            showPetAttri(null);
        }
    }

    /// <summary>
    /// Central selection step: sets the skin page button, header, fighting number, model and MM
    /// section for the pet, then renders the active tab. A null pet resets every one of these to an
    /// empty state.
    /// </summary>
    private void showPetAttri(PetData data)
    {
        if (data != null)
        {
            // Pets whose type has no entry get an empty skin list, which hides the skin page
            // button and keeps the skin page closed.
            Dictionary<int, List<int>> SkinPetDic = ConfigSkinPetMgr.Ins.getConfigSkinPetDic();
            List<int> SkinPetList = new List<int>();
            if (SkinPetDic.ContainsKey(data.getPetType))
            {
                SkinPetList = SkinPetDic[data.getPetType];
            }
            window.m_pageBtnList.GetChildAt(4).visible = SkinPetList.Count > 0;

            // On the skin page with a pet that has no skins, the view falls back to page 0;
            // pageBtnIndex itself is left as it is.
            if (pageBtnIndex == 5 && SkinPetList.Count == 0)
            {
                window.m_pageCon.selectedIndex = 0;
            }
            PetSkinViewScript.RefreshPetListRenderer(data, SkinPetList);
            if (pageBtnIndex == 5 && SkinPetList.Count > 0)
            {
                // Plays the skin currently picked in the skin view instead of the pet's normal
                // look.
                model.SetAnimation((uint)SkinPetList[PetSkinViewScript.getSelectedIndex()], true);
                if (selectPetIndex > petData.Count)
                {
                    selectPetIndex = 0;
                }
            }
        }
        else
        {
            window.m_pageBtnList.GetChildAt(4).visible = false;
        }

        if (data != null)
        {
            // selectPetId and nowSelectPetData are set together; the header handlers check the id,
            // the renderers read the data.
            selectPetId = data.Id;
            nowSelectPetData = data;

            // The previous-name button is offered only for pets that have been reborn at least
            // once.
            if (data.Transmigration == 0)
            {
                window.m_previousName.visible = false;
            }
            else
            {
                window.m_previousName.visible = true;
            }

            window.m_petLockState.selectedIndex = data.LockState ? 1 : 0;
            window.m_petName.text = (data.Name);

            window.m_petSafetyLock.visible = nowSelectPetData.LockTime > 0 ? true : false;
            if (nowSelectPetData.LockTime > 0)
            {
                // LockTime is in seconds; whole days plus one are shown. Example: 3600 shows 1,
                // 90000 (25 hours) shows 2, and exactly 86400 also shows 2.
                int day = nowSelectPetData.LockTime / (60 * 60 * 24) + 1;
                window.m_petSafetyLock.GetChild("time").text = (FGUIUtils.FormatStringByLangID(10048, day));
            }

            window.m_bindState.GetController("bindStateCon").selectedIndex = data.Binding;

            window.m_gradeButton.GetController("gradeCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;

            // Must run before updateFightTypeCon and the aptitude page, which read petAttriDic.
            petAttriDic = PetModel.Ins.returnPetAttriButes(data);

            updateFightTypeCon();

            // Loyalty uses a fixed scale of 100.
            window.m_loyalPro.max = 100;
            window.m_loyalPro.value = data.Loyal;
            window.m_isRideCon.selectedIndex = PetModel.Ins.getPetRideConfigMessage(ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petSkin, PlayerModel.Ins.PlayerData.Ani) ? 1 : 0;

            // The model is created once on the first pet and then only switched to another
            // animation, so later selections reuse the same loader.
            if (model == null)
            {
                model = AddAnimator(PetModel.Ins.getPetShowModelId(data), window.m_petModel);
            }
            else
            {
                model.SetAnimation(PetModel.Ins.getPetShowModelId(data));
            }

            // A non-zero fight rank shows the rank mark and passes the rank to the model's effect;
            // zero hides both.
            if (data.PetFightRank != 0)
            {
                window.m_isRank.visible = true;
                model.showOrConcealEffect(data.PetFightRank);
            }
            else
            {
                window.m_isRank.visible = false;
                model.showOrConcealEffect(0);
            }

            // MM pets switch the header to the MM layout and fill the four stone rows; others use
            // layout 0.
            if (PetModel.Ins.IsMM(data.EnemyBaseId))
            {
                window.m_isMM.selectedIndex = 1;
                window.m_mmFairyStoneItemList.numItems = 4;
            }
            else
            {
                window.m_isMM.selectedIndex = 0;
            }
        }
        else
        {
            // Clears the header; the model is kept but set to animation 0 with no effect.
            nowSelectPetData = null;
            window.m_previousName.visible = false;
            window.m_petLockState.selectedIndex = 0;
            window.m_petSafetyLock.visible = false;
            window.m_petName.text = "";

            window.m_bindState.GetController("bindStateCon").selectedIndex = 0;

            window.m_gradeButton.GetController("gradeCon").selectedIndex = 0;

            window.m_fighting.SetVar("num", "0").FlushVars();
            window.m_loyalPro.max = 0;
            window.m_loyalPro.value = 0;
            window.m_isRank.visible = false;
            window.m_isMM.selectedIndex = 0;
            if (model != null)
            {
                model.SetAnimation(0);
                model.showOrConcealEffect(0);
            }
        }

        // The no-name hint appears exactly when no pet is shown, and the active tab is then
        // redrawn for the same pet or for null.
        window.m_noName.visible = data == null;
        updateViewShow();
    }

    /// <summary>
    /// Page 0 is attributes, 1 runes, 2 aptitude, 3 skills and 4 skins; each page receives
    /// nowSelectPetData except the skin view, which is only shown again.
    /// </summary>
    private void updateViewShow()
    {
        switch (window.m_pageCon.selectedIndex)
        {
            case 0:
                updateAttributeNewView(nowSelectPetData);
                break;
            case 1:
                petRunesView.Show(nowSelectPetData);
                break;
            case 2:
                updateAptitudeNewView(nowSelectPetData);
                break;
            case 3:
                updatePetSkillView(nowSelectPetData);
                break;
            case 4:
                PetSkinViewScript.Show();
                break;
        }
    }

    /// <summary>
    /// Switching the skill page to its second sub-page closes the skill shop panel.
    /// </summary>
    private void skillPageConChanged()
    {
        if (petSkillNewView.m_pageCon.selectedIndex == 1)
        {
            window.m_isShowPetSkillShopCon.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Fills the attribute page for a pet, or resets every field and empties all lists when the pet
    /// is null, so the row renderers never run without data.
    /// </summary>
    private void updateAttributeNewView(PetData data)
    {
        if (data != null)
        {
            petAttributeNewView.m_level.SetVar("transmigration", data.Transmigration.ToString()).SetVar("level", data.Level.ToString()).FlushVars();
            PetUtil.petPropertyShowTwo(petAttributeNewView.m_natureList, data);
            // The experience bar's maximum is the experience needed for the pet's current level.
            petAttributeNewView.m_expPro.max = ConfigExpMgr.Ins.getVO(data.Level).exp;
            // Shows spirit stones used against the limit stored at index 1 of GiftedPearlLimit.
            petAttributeNewView.m_lingShiText.SetVar("num", data.UseItemCount.ToString()).SetVar("maxNum", ConfigAllControlVO.GiftedPearlLimit[1].ToString()).FlushVars();
            petAttributeNewView.m_expPro.value = data.Exp;
            // Always four basic rows: hp, attack, defence and speed in basicsAttriListRenderer.
            petAttributeNewView.m_basicsAttriList.numItems = 4;
            petAttributeNewView.m_advancedAttriList.numItems = data.FightAtts.Count;

            // Status 1 marks the battle button as active, 2 the ride button, and any other status
            // leaves both inactive.
            if (data.Status == 1)
            {
                petAttributeNewView.m_battleOrRestCon.selectedIndex = 1;
                petAttributeNewView.m_rideOrRestCon.selectedIndex = 0;

            }
            else if (data.Status == 2)
            {
                petAttributeNewView.m_rideOrRestCon.selectedIndex = 1;
                petAttributeNewView.m_battleOrRestCon.selectedIndex = 0;
            }
            else
            {
                petAttributeNewView.m_battleOrRestCon.selectedIndex = 0;
                petAttributeNewView.m_rideOrRestCon.selectedIndex = 0;
            }

            // Ride button layout: 1 when the pet's skin is rideable for the player's Ani value,
            // otherwise 2 for MM pets and 0 for the rest.
            if (PetModel.Ins.getPetRideConfigMessage(ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petSkin, PlayerModel.Ins.PlayerData.Ani))
            {
                petAttributeNewView.m_isShowRideButton.selectedIndex = 1;
            }
            else
            {
                if (PetModel.Ins.IsMM(data.EnemyBaseId))
                {
                    petAttributeNewView.m_isShowRideButton.selectedIndex = 2;
                }
                else
                {
                    petAttributeNewView.m_isShowRideButton.selectedIndex = 0;
                }
            }
        }
        else
        {
            petAttributeNewView.m_level.SetVar("transmigration", "0").SetVar("level", "1").FlushVars();
            petAttributeNewView.m_natureList.numItems = 0;
            petAttributeNewView.m_expPro.max = 0;
            petAttributeNewView.m_expPro.value = 0;
            petAttributeNewView.m_basicsAttriList.numItems = 0;
            petAttributeNewView.m_advancedAttriList.numItems = 0;
            petAttributeNewView.m_battleOrRestCon.selectedIndex = 0;
            petAttributeNewView.m_rideOrRestCon.selectedIndex = 0;
            petAttributeNewView.m_isShowRideButton.selectedIndex = 0;
            petAttributeNewView.m_lingShiText.SetVar("num", "0").SetVar("maxNum", "0").FlushVars();
        }

        petAttributeNewView.m_noAttr.visible = data == null;
        petAttributeNewView.m_noNature.visible = data == null;
    }

    /// <summary>
    /// Draws one of the four basic attributes. With the toggle at 0 the text is the original value
    /// followed by the text from getAttrAdd; otherwise it is the guardian value alone.
    /// </summary>
    private void basicsAttriListRenderer(int index, GObject obj)
    {
        UI_petBasicsAttrilItem comp = obj as UI_petBasicsAttrilItem;
        comp.m_attriTypeCon.selectedIndex = index;

        if (window.m_fightTypeCon.selectedIndex == 0)
        {
            switch (index)
            {
                case 0:
                    // The left side is a string, so + concatenates the text from getAttrAdd rather
                    // than adding numbers; a missing key shows "0".
                    comp.m_attriText.text = (nowSelectPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? nowSelectPetData.OriginalAttrs[ConfigDefinitionVO.maxHp].ToString() : "0") + PetModel.Ins.getAttrAdd(nowSelectPetData, ConfigDefinitionVO.maxHp);
                    break;
                case 1:
                    comp.m_attriText.text = (nowSelectPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.attack) ? nowSelectPetData.OriginalAttrs[ConfigDefinitionVO.attack].ToString() : "0") + PetModel.Ins.getAttrAdd(nowSelectPetData, ConfigDefinitionVO.attack);
                    break;
                case 2:
                    comp.m_attriText.text = (nowSelectPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.def) ? nowSelectPetData.OriginalAttrs[ConfigDefinitionVO.def].ToString() : "0") + PetModel.Ins.getAttrAdd(nowSelectPetData, ConfigDefinitionVO.def);
                    break;
                case 3:
                    comp.m_attriText.text = (nowSelectPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.quick) ? nowSelectPetData.OriginalAttrs[ConfigDefinitionVO.quick].ToString() : "0") + PetModel.Ins.getAttrAdd(nowSelectPetData, ConfigDefinitionVO.quick);
                    break;
            }
        }
        else
        {
            switch (index)
            {
                case 0:
                    comp.m_attriText.text = (nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.maxHp].ToString() : "0");
                    break;
                case 1:
                    comp.m_attriText.text = (nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.attack) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.attack].ToString() : "0");
                    break;
                case 2:
                    comp.m_attriText.text = (nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.def) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.def].ToString() : "0");
                    break;
                case 3:
                    comp.m_attriText.text = (nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.quick) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.quick].ToString() : "0");
                    break;
            }
        }
    }

    /// <summary>
    /// Each row turns the key collection into a list again, so row order follows the map's
    /// enumeration order and each row costs a full key copy.
    /// </summary>
    private void advancedAttriListRenderer(int index, GObject obj)
    {
        UI_petAdvancedAttriItem comp = obj as UI_petAdvancedAttriItem;

        int attr = nowSelectPetData.FightAtts.Keys.ToList()[index];
        int num = nowSelectPetData.FightAtts[attr];
        comp.m_attriName.text = ConfingAttrTranslationMgr.Ins.getAttriName(attr) + ":";
        // The name gets a trailing colon and the value is formatted by the attribute translation
        // table.
        comp.m_attriNum.text = (ConfingAttrTranslationMgr.Ins.getAttriFloatNum(attr, num, true, true));
    }

    /// <summary>
    /// Opens the pet stone item window for the selected pet; nothing happens without a selection.
    /// </summary>
    private void itemAddLoyalClick()
    {
        if (nowSelectPetData != null)
        {
            var param = UseItemTipsNewParam.Create(UseItemTipsNewType.PetStone, nowSelectPetData);
            WindowManager.Instance.Open<UseItemTipsNewWindow>(param);
        }
    }

    private void expAddLoyalClick()
    {
        if (nowSelectPetData != null)
        {
            WindowManager.Instance.Open<PetUplevelSelectWindow>(nowSelectPetData);
        }
    }

    /// <summary>
    /// Fills the aptitude page: the total growth bar at the top and three four-row lists below.
    /// With a null pet it zeroes the bar and empties the lists so their renderers never run.
    /// </summary>
    private void updateAptitudeNewView(PetData data)
    {
        if (data != null)
        {
            petAptitudeNewView.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = data.MeltQuality;
            UI_petAptitudeNewItem comp = petAptitudeNewView.m_totalGrowth;
            comp.m_attriPro.GetController("textCtr").selectedIndex = 1;

            petAptitudeNewView.m_isShowRebirth.selectedIndex = data.Transmigration > 0 ? 1 : 0;
            comp.m_attriNameCon.selectedIndex = 4;
            // The bar's maximum is the growth rate for this enemy base and its rebirth count.
            float max = ConfigPetTypeMgr.Ins.getGrowthRate(data.EnemyBaseId, data.Transmigration);
            // The green bonus is the computed total growth minus the stored growth. Example:
            // stored 1.234 and computed 1.300 give "1.234[color=#137200](+0.066)[/color]"; a
            // difference of zero or less adds nothing.
            double add = PetModel.Ins.returnPetCalAttri(data.AttriButes, data.BaseAttrs, PetSpecialAttri.totalGrowth, data.Level) - petAttriDic[PetAttriButesViewType.growth];
            comp.m_attriName.SetVar("num", petAttriDic[PetAttriButesViewType.growth].ToString("#0.000") + (add > 0 ? string.Format("[color=#137200](+{0})[/color]", add.ToString("0.000")) : "")).SetVar("maxNum", max.ToString("#0.000")).FlushVars();
            comp.m_attriPro.max = max;
            comp.m_attriPro.value = petAttriDic[PetAttriButesViewType.growth];
            petAptitudeNewView.m_growthList.numItems = 4;
            petAptitudeNewView.m_InitialList.numItems = 4;
            petAptitudeNewView.m_fullLevelList.numItems = 4;
            // Marks overflow when growth exceeds a non-zero maximum; a zero maximum never shows
            // the mark.
            comp.m_isExplodeCon.selectedIndex = (max != 0 && petAttriDic[PetAttriButesViewType.growth] > max) ? 1 : 0;
        }
        else
        {
            petAptitudeNewView.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = 0;
            UI_petAptitudeNewItem comp = petAptitudeNewView.m_totalGrowth;
            comp.m_attriPro.GetController("textCtr").selectedIndex = 1;
            comp.m_attriNameCon.selectedIndex = 4;
            comp.m_attriName.SetVar("num", "0.000").SetVar("maxNum", "0.000").FlushVars();
            comp.m_attriPro.max = 0;
            comp.m_attriPro.value = 0;
            petAptitudeNewView.m_isShowRebirth.selectedIndex = 0;
            petAptitudeNewView.m_growthList.numItems = 0;
            petAptitudeNewView.m_InitialList.numItems = 0;
            petAptitudeNewView.m_fullLevelList.numItems = 0;
            comp.m_isExplodeCon.selectedIndex = 0;
        }
    }

    //当前资质
    private void growthListRenderer(int index, GObject obj)
    {
        // Each row shows the current aptitude against its growth rate limit, and marks overflow
        // when the full-level value in petAttriDic beyond the type limit.
        UI_petAptitudeNewItem comp = obj as UI_petAptitudeNewItem;
        comp.m_attriNameCon.selectedIndex = index;
        comp.m_widthCon.selectedIndex = 1;
        comp.m_attriPro.GetController("textCtr").selectedIndex = 1;
        int num = 0;
        switch (index)
        {
            case 0:
                double max = ConfigPetTypeMgr.Ins.getGrowthRate(nowSelectPetData.EnemyBaseId, ConfigDefinitionVO.maxHp, nowSelectPetData.Transmigration);
                // A zero aptitude also zeroes the limit, so the row reads 0.000/0.000 with an
                // empty bar. Example: hp aptitude 0 with a limit of 1.5 shows 0.000/0.000.
                if (petAttriDic[PetAttriButesViewType.hp] == 0)
                {
                    max = 0;
                }
                comp.m_attriName.SetVar("num", petAttriDic[PetAttriButesViewType.hp].ToString("#0.000")).SetVar("maxNum", max.ToString("#0.000")).FlushVars();
                comp.m_attriPro.max = max;
                comp.m_attriPro.value = petAttriDic[PetAttriButesViewType.hp];

                // The overflow check uses getPetTypeAttriNum with 1 as its second argument,
                // compares it with the hpMax entry, and is skipped when that number is 0.
                num = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 1, ConfigDefinitionVO.maxHp, nowSelectPetData.Transmigration);
                comp.m_isExplodeCon.selectedIndex = (num != 0 && petAttriDic[PetAttriButesViewType.hpMax] > num) ? 1 : 0;

                break;
            case 1:
                double atkMax = ConfigPetTypeMgr.Ins.getGrowthRate(nowSelectPetData.EnemyBaseId, ConfigDefinitionVO.attack, nowSelectPetData.Transmigration);
                if (petAttriDic[PetAttriButesViewType.atk] == 0)
                {
                    atkMax = 0;
                }
                comp.m_attriName.SetVar("num", petAttriDic[PetAttriButesViewType.atk].ToString("#0.000")).SetVar("maxNum", atkMax.ToString("#0.000")).FlushVars();
                comp.m_attriPro.max = atkMax;
                comp.m_attriPro.value = petAttriDic[PetAttriButesViewType.atk];

                num = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 1, ConfigDefinitionVO.attack, nowSelectPetData.Transmigration);
                comp.m_isExplodeCon.selectedIndex = (num != 0 && petAttriDic[PetAttriButesViewType.atkMax] > num) ? 1 : 0;

                break;
            case 2:
                double defMax = ConfigPetTypeMgr.Ins.getGrowthRate(nowSelectPetData.EnemyBaseId, ConfigDefinitionVO.def, nowSelectPetData.Transmigration);
                if (petAttriDic[PetAttriButesViewType.def] == 0)
                {
                    defMax = 0;
                }
                comp.m_attriName.SetVar("num", petAttriDic[PetAttriButesViewType.def].ToString("#0.000")).SetVar("maxNum", defMax.ToString("#0.000")).FlushVars();
                comp.m_attriPro.max = defMax;
                comp.m_attriPro.value = petAttriDic[PetAttriButesViewType.def];

                num = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 1, ConfigDefinitionVO.def, nowSelectPetData.Transmigration);
                comp.m_isExplodeCon.selectedIndex = (num != 0 && petAttriDic[PetAttriButesViewType.defMax] > num) ? 1 : 0;

                break;
            case 3:
                double dexMax = ConfigPetTypeMgr.Ins.getGrowthRate(nowSelectPetData.EnemyBaseId, ConfigDefinitionVO.quick, nowSelectPetData.Transmigration);
                if (petAttriDic[PetAttriButesViewType.dex] == 0)
                {
                    dexMax = 0;
                }
                comp.m_attriName.SetVar("num", petAttriDic[PetAttriButesViewType.dex].ToString("#0.000")).SetVar("maxNum", dexMax.ToString("#0.000")).FlushVars();
                comp.m_attriPro.max = dexMax;
                comp.m_attriPro.value = petAttriDic[PetAttriButesViewType.dex];

                num = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 1, ConfigDefinitionVO.quick, nowSelectPetData.Transmigration);
                comp.m_isExplodeCon.selectedIndex = (num != 0 && petAttriDic[PetAttriButesViewType.dexMax] > num) ? 1 : 0;

                break;
        }
    }

    //初始属性
    private void InitialListRenderer(int index, GObject obj)
    {
        // Shows each base attribute against the value returned by getPetTypeAttriNum with 0 as its
        // second argument; these rows never show the burst mark.
        UI_petAttriForecastNewItem comp = obj as UI_petAttriForecastNewItem;
        comp.m_attriNameCon.selectedIndex = index;

        switch (index)
        {
            case 0:
                comp.m_attriPro.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 0, ConfigDefinitionVO.maxHp, nowSelectPetData.Transmigration);
                comp.m_attriPro.value = nowSelectPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? nowSelectPetData.BaseAttrs[ConfigDefinitionVO.maxHp] : 0;
                comp.m_isBurstCon.selectedIndex = 0;
                break;
            case 1:
                comp.m_attriPro.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 0, ConfigDefinitionVO.attack, nowSelectPetData.Transmigration);
                comp.m_attriPro.value = nowSelectPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack) ? nowSelectPetData.BaseAttrs[ConfigDefinitionVO.attack] : 0;
                comp.m_isBurstCon.selectedIndex = 0;
                break;
            case 2:
                comp.m_attriPro.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 0, ConfigDefinitionVO.def, nowSelectPetData.Transmigration);
                comp.m_attriPro.value = nowSelectPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.def) ? nowSelectPetData.BaseAttrs[ConfigDefinitionVO.def] : 0;
                comp.m_isBurstCon.selectedIndex = 0;
                break;
            case 3:
                comp.m_attriPro.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(nowSelectPetData.EnemyBaseId, 0, ConfigDefinitionVO.quick, nowSelectPetData.Transmigration);
                comp.m_attriPro.value = nowSelectPetData.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick) ? nowSelectPetData.BaseAttrs[ConfigDefinitionVO.quick] : 0;
                comp.m_isBurstCon.selectedIndex = 0;
                break;
        }
    }

    //满级属性
    private void fullLevelListRenderer(int index, GObject obj)
    {
        // Shows the guardian attribute against the full-level value in petAttriDic, and marks
        // burst when the attribute id is listed in BoomAttrs.
        UI_petAttriForecastNewItem comp = obj as UI_petAttriForecastNewItem;
        comp.m_attriNameCon.selectedIndex = index;

        switch (index)
        {
            case 0:
                comp.m_attriPro.max = petAttriDic[PetAttriButesViewType.hpMax];
                comp.m_attriPro.value = nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.maxHp] : 0;
                comp.m_isBurstCon.selectedIndex = nowSelectPetData.BoomAttrs.Contains(ConfigDefinitionVO.maxHp) ? 1 : 0;
                break;
            case 1:
                comp.m_attriPro.max = petAttriDic[PetAttriButesViewType.atkMax];
                comp.m_attriPro.value = nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.attack) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.attack] : 0;
                comp.m_isBurstCon.selectedIndex = nowSelectPetData.BoomAttrs.Contains(ConfigDefinitionVO.attack) ? 1 : 0;
                break;
            case 2:
                comp.m_attriPro.max = petAttriDic[PetAttriButesViewType.defMax];
                comp.m_attriPro.value = nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.def) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.def] : 0;
                comp.m_isBurstCon.selectedIndex = nowSelectPetData.BoomAttrs.Contains(ConfigDefinitionVO.def) ? 1 : 0;
                break;
            case 3:
                comp.m_attriPro.max = petAttriDic[PetAttriButesViewType.dexMax];
                comp.m_attriPro.value = nowSelectPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.quick) ? nowSelectPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.quick] : 0;
                comp.m_isBurstCon.selectedIndex = nowSelectPetData.BoomAttrs.Contains(ConfigDefinitionVO.quick) ? 1 : 0;
                break;
        }
    }

    /// <summary>
    /// Sends a melt request only for a pet row whose config has a non-zero first resetConsume entry
    /// and whose Status is 0; each failed check shows its own tip.
    /// </summary>
    private void melTedBtnClick()
    {
        if (selectPetIndex < petData.Count)
        {
            PetData data = petData[selectPetIndex];
            if (ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).resetConsume[0][0] != 0)
            {
                // Status 0 is the state the attribute page draws with neither the battle nor the
                // ride button active.
                if (data.Status == 0)
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetMelt(data.Id, 0, 0, null);
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(50121);
                }
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(70303);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70920);
        }
    }

    /// <summary>
    /// Same checks as melting but against backConsume, and sends a rebirth reset request.
    /// </summary>
    private void rebirthBtnClick()
    {
        if (selectPetIndex < petData.Count)
        {
            PetData data = petData[selectPetIndex];
            if (ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).backConsume[0][0] != 0)
            {
                if (data.Status == 0)
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(data.Id, 0, 0);
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(50121);
                }
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(70303);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70920);
        }
    }

    /// <summary>
    /// Sizes the skill grid to the fixed slot count and rebuilds the shop, leaving out the skill
    /// already in the chosen grid. Example: if grid 1 holds skill 300, every shop skill but 300 is
    /// listed; with no grid chosen or an empty grid, every shop skill is listed.
    /// </summary>
    private void updatePetSkillView(PetData data)
    {
        if (data != null)
        {
            petSkillNewView.m_skillList.numItems = ConfigAllControlVO.petSkillList;
            shopShowPetSkillData = new List<ConfigPetSkillVO>();
            List<ConfigPetSkillVO> shopShow = ConfigPetSkillMgr.Ins.getShopShowPetSkill();
            for (int i = 0; i < shopShow.Count; i++)
            {
                if (nowSelectSkillGridIndex < 0 || nowSelectSkillGridIndex >= data.Skills.Count || data.Skills[nowSelectSkillGridIndex] != shopShow[i].ID)
                {
                    shopShowPetSkillData.Add(shopShow[i]);
                }
            }
            petSkillShopNewView.m_skillList.numItems = shopShowPetSkillData.Count;
        }
        else
        {
            // A null pet empties the grid, closes the shop and clears the chosen grid.
            petSkillNewView.m_skillList.numItems = 0;
            window.m_isShowPetSkillShopCon.selectedIndex = 0;
            nowSelectSkillGridIndex = -1;
        }
    }

    /// <summary>
    /// Reads petData[selectPetIndex] rather than nowSelectPetData. Each slot shows a learned skill,
    /// an open empty slot or a locked slot. Example: 8 slots, SkillSize 5 and 3 skills show rows
    /// 0-2 as skills, 3-4 as empty and 5-7 as locked.
    /// </summary>
    private void skillListRenderer(int index, GObject obj)
    {
        UI_petSkillNewItem comp = obj as UI_petSkillNewItem;
        UI_SkillIcon skillIcon = comp.m_skillIcon;
        skillIcon.m_select.visible = false;
        PetData data = petData[selectPetIndex];
        if (index < ConfigAllControlVO.petSkillList)
        {
            if (index < data.SkillSize)
            {
                if (index < data.Skills.Count)
                {
                    comp.m_addSkillCon.selectedIndex = 0;
                    skillIcon.m_addSkillCon.selectedIndex = 1;
                    ConfigPetSkillVO vo = ConfigPetSkillMgr.Ins.getVO(data.Skills[index]);
                    skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", vo.icon.ToString());
                    comp.m_skillName.text = FGUIUtils.FormatStringByLangID(vo.name);
                    comp.m_skillDesc.text = FGUIUtils.FormatStringByLangID(vo.text);
                }
                else
                {
                    skillIcon.m_addSkillCon.selectedIndex = 2;
                    comp.m_addSkillCon.selectedIndex = 1;
                    comp.m_skillName.text = FGUIUtils.FormatStringByLangID(70306);
                }
            }
            else
            {
                skillIcon.m_addSkillCon.selectedIndex = 3;
                comp.m_addSkillCon.selectedIndex = 1;
                comp.m_skillName.text = FGUIUtils.FormatStringByLangID(73030);
            }
        }
        comp.data = index;
        comp.onClick.Add(skillContentRendererClick);
    }

    /// <summary>
    /// Clicking an open slot (learned or empty) makes it the target grid, opens the shop and
    /// rebuilds the shop list; a locked slot clears the target and shows a tip.
    /// </summary>
    private void skillContentRendererClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;

        // 点击了技能图片
        PetData data = petData[selectPetIndex];
        if (index < ConfigAllControlVO.petSkillList)
        {
            if (index < data.SkillSize)
            {
                nowSelectSkillGridIndex = index;
                window.m_isShowPetSkillShopCon.selectedIndex = 1;
                updatePetSkillView(data);
            }
            else
            {
                nowSelectSkillGridIndex = -1;
                TipsMgr.Ins.ShowLanguageTips(73030);
            }
        }
    }

    //技能学习商店
    private void shopSkillListRenderer(int index, GObject obj)
    {
        // The price pair holds the coin type at index 0 and the amount at index 1; the buy button
        // carries the skill config for the click handler.
        UI_petSkillShopNewItem comp = obj as UI_petSkillShopNewItem;
        ConfigPetSkillVO vo = shopShowPetSkillData[index];
        UI_SkillIcon skillIcon = comp.m_skillIcon;
        skillIcon.m_select.visible = false;
        skillIcon.m_addSkillCon.selectedIndex = 1;
        skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", vo.icon.ToString());
        comp.m_skillName.text = FGUIUtils.FormatStringByLangID(vo.name);
        comp.m_skillDesc.text = FGUIUtils.FormatStringByLangID(vo.text);
        comp.m_resourceText.text = vo.price_1[1].ToString();
        comp.m_resourceIcon.icon = FGUIUtils.GetCoinUrl(vo.price_1[0]);
        comp.m_buyButton.data = vo;
        comp.m_buyButton.onClick.Add(skillListRnederClick);
    }

    /// <summary>
    /// Requires a pet row and a chosen grid. Pets with Binding 3 get a confirmation first.
    /// </summary>
    private void skillListRnederClick(EventContext obj)
    {
        ConfigPetSkillVO skillData = ((GObject)obj.sender).data as ConfigPetSkillVO;

        if (selectPetIndex < petData.Count)
        {
            PetData data = petData[selectPetIndex];

            //点击了学习按钮
            if (nowSelectSkillGridIndex == -1)
            {
                //请选择技能格子
                TipsMgr.Ins.ShowLanguageTips(520044);
                return;
            }
            else
            {
                if (data.Binding == 3)
                {
                    // The callback reads nowSelectSkillGridIndex when the player confirms, not
                    // when the buy button was clicked.
                    TipsMgr.Ins.OpenNoticeConfirmWindow(900015, () =>
                    {
                        GlobalMgr.proxyMgr.petProxy.ReqPetLearnSkill(data.Id, skillData.ID, nowSelectSkillGridIndex);
                    });
                }
                else
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetLearnSkill(data.Id, skillData.ID, nowSelectSkillGridIndex);
                }
            }
        }
    }

    /// <summary>
    /// Touching outside the shop closes it; the chosen grid stays set.
    /// </summary>
    private void skillShopTouchClick()
    {
        window.m_isShowPetSkillShopCon.selectedIndex = 0;
    }

    private void updatePetTalentSkillView()
    {
        if (nowSelectPetData != null)
        {
            //宠物没有天赋技能格子需要开 增加一个格子
            if (nowSelectPetData.EnemyBaseConfig.skill.Count <= 0)
            {
                petSkillNewView.m_talentSkillList.numItems = 1 + ConfigPetTalentConstantVO.UnlockTheGrids.Length / 4; //多加一格专属天赋格子
            }
            else
            {
                petSkillNewView.m_talentSkillList.numItems = nowSelectPetData.EnemyBaseConfig.skill.Count + ConfigPetTalentConstantVO.UnlockTheGrids.Length / 4; //多加一格专属天赋格子
            }

            petSkillNewView.m_talentSkillList.EnsureBoundsCorrect();
            if (talentSkillClickIndex < petSkillNewView.m_talentSkillList.numItems) //显示打开前的位置
            {
                petSkillNewView.m_talentSkillList.GetChildAt(talentSkillClickIndex).onClick.Call();
            }
        }
        else
        {
            petSkillNewView.m_talentSkillList.numItems = 0;
        }
    }

    /// <summary>
    /// Rows below the config's fixed talent count show fixed talents. Later rows map to unlockable
    /// grids: grid id is index - offset + 1, where offset is the fixed count, or 1 when the pet has
    /// none, because row 0 is then the exclusive slot.
    /// </summary>
    private void talentSkillListRenderer(int index, GObject obj)
    {
        UI_petTalentSkillItem comp = obj as UI_petTalentSkillItem;
        UI_SkillIcon skillIcon = comp.m_skillIcon;
        skillIcon.touchable = false;
        skillIcon.m_isShowLevelCon.selectedIndex = 0;
        //小于 固定的天赋技能数量
        if (index < nowSelectPetData.EnemyBaseConfig.skill.Count)
        {
            PetTalentSkillData data = null;
            for (int i = 0; i < nowSelectPetData.TalentSkillData.Count; i++)
            {
                PetTalentSkillData petTalentSkillData = nowSelectPetData.TalentSkillData[i];
                // A fixed talent is matched by skill id from the config's first column; if the pet
                // has no matching data, the row shows state 3 and an error is logged.
                if (petTalentSkillData.SkillId == nowSelectPetData.EnemyBaseConfig.skill[index][0])
                {
                    data = petTalentSkillData;
                    break;
                }
            }

            if (data != null)//装载了天赋技能
            {
                comp.m_stateCon.selectedIndex = 2;
                comp.m_name.text = FGUIUtils.FormatStringByLangID(data.Config.name);
                comp.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(data.Quality)).FlushVars();
                comp.m_level.SetVar("level", data.Level.ToString()).FlushVars();
                comp.m_desc.text = data.Desc;
                comp.m_isExclusiveCon.selectedIndex = data.PetBornSkill == true ? 1 : 0;
                skillIcon.m_addSkillCon.selectedIndex = 1;
                skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", data.Config.icon);

                skillIcon.m_isShowLevelCon.selectedIndex = 1;
                skillIcon.m_level.GetController("gradeCon").selectedIndex = data.Config.petSkillQuality;
                skillIcon.m_isExclusiveCon.selectedIndex = 2;
            }
            else//没装载天赋技能
            {
                comp.m_stateCon.selectedIndex = 3;
                skillIcon.m_isExclusiveCon.selectedIndex = 0;
                Log.ZeroError("数据错误，未找到天赋技能id= " + nowSelectPetData.EnemyBaseConfig.skill[index][0]);
            }
        }
        else //大于固定的天赋技能格子数量
        {
            if (index == 0) //第一个格子为专属格子
            {
                comp.m_stateCon.selectedIndex = 3;
            }
            else
            {
                int offset = nowSelectPetData.EnemyBaseConfig.skill.Count <= 0 ? 1 : nowSelectPetData.EnemyBaseConfig.skill.Count;//专属天赋格子的偏移量
                // A grid counts as unlocked while its zero-based position is below
                // UnlockGridCount. Example: 2 fixed talents and UnlockGridCount 3 make rows 2, 3
                // and 4 grids 1-3 (unlocked) and row 5 locked.
                if (index - offset < nowSelectPetData.UnlockGridCount)
                {
                    PetTalentSkillData data = null;
                    for (int k = 0; k < nowSelectPetData.TalentSkillData.Count; k++)
                    {
                        PetTalentSkillData petTalentSkillData = nowSelectPetData.TalentSkillData[k];
                        //多加一个专属格子所以 +1
                        if (petTalentSkillData.GridId == index - offset + 1)
                        {
                            data = petTalentSkillData;
                            break;
                        }
                    }

                    if (data != null) //装载了天赋技能
                    {
                        comp.m_stateCon.selectedIndex = 2; //激活状态
                        comp.m_name.text = FGUIUtils.FormatStringByLangID(data.Config.name);
                        comp.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(data.Quality)).FlushVars();
                        comp.m_level.SetVar("level", data.Level.ToString()).FlushVars();
                        comp.m_desc.text = data.Desc;
                        comp.m_isExclusiveCon.selectedIndex = data.PetBornSkill == true ? 1 : 0;
                        skillIcon.m_addSkillCon.selectedIndex = 1;
                        skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", data.Config.icon);

                        skillIcon.m_isShowLevelCon.selectedIndex = 1;
                        skillIcon.m_level.GetController("gradeCon").selectedIndex = data.Config.petSkillQuality;
                        skillIcon.m_isExclusiveCon.selectedIndex = 1;
                    }
                    else //可以学习技能但是没装载技能
                    {
                        // State 1 is an unlocked grid with no talent loaded, state 2 a loaded
                        // talent, state 0 a locked grid and state 3 a slot that cannot be worked
                        // on.
                        comp.m_stateCon.selectedIndex = 1; //未激活状态
                        skillIcon.m_isExclusiveCon.selectedIndex = 0;
                        skillIcon.m_addSkillCon.selectedIndex = 6;
                    }
                }
                else
                {
                    //未解锁
                    comp.m_stateCon.selectedIndex = 0;
                    skillIcon.m_addSkillCon.selectedIndex = 3;
                    skillIcon.m_isExclusiveCon.selectedIndex = 0;
                }
            }
        }
        comp.data = index;
        comp.onClick.Add(talentSkillListRendererClick);
    }

    /// <summary>
    /// Expands only the clicked row when it holds a loaded talent and resets every other row's
    /// background to 97. Example: a description 40 high makes the clicked background 134.
    /// </summary>
    private void talentSkillListRendererClick(EventContext obj)
    {
        talentSkillClickIndex = (int)((GObject)obj.sender).data;
        UI_petTalentSkillItem comp = null;
        // The talent list is not made virtual in Init, so child i is item i here.
        for (int i = 0; i < petSkillNewView.m_talentSkillList.numItems; i++)
        {
            UI_petTalentSkillItem item = petSkillNewView.m_talentSkillList.GetChildAt(i) as UI_petTalentSkillItem;
            if (i == talentSkillClickIndex)
            {
                comp = item;
                if (item.m_stateCon.selectedIndex == 2)
                {
                    item.m_bg.height = 97 + item.m_desc.height - 3;
                }
                else
                {
                    item.m_bg.height = 97;
                }
            }
            else
            {
                //未点击的格子高度都设为 97
                item.m_bg.height = 97;
            }
        }

        if (comp != null)
        {
            // State 3 disables the cultivate button; states 0, 1 and 2 each get their own button
            // title.
            if (comp.m_stateCon.selectedIndex == 3)
            {
                petSkillNewView.m_cultivateButton.enabled = false;
                petSkillNewView.m_cultivateButton.title = FGUIUtils.FormatStringByLangID(72118);
            }
            else
            {
                petSkillNewView.m_cultivateButton.enabled = true;
                if (comp.m_stateCon.selectedIndex == 0)
                {
                    petSkillNewView.m_cultivateButton.title = FGUIUtils.FormatStringByLangID(72116);
                }
                else if (comp.m_stateCon.selectedIndex == 1)
                {
                    petSkillNewView.m_cultivateButton.title = FGUIUtils.FormatStringByLangID(72117);
                }
                else
                {
                    petSkillNewView.m_cultivateButton.title = FGUIUtils.FormatStringByLangID(72119);
                }
            }
        }

        // Recalculates the list layout after the row heights have changed.
        petSkillNewView.m_talentSkillList.EnsureBoundsCorrect();
    }

    /// <summary>
    /// Opens the talent window with the pet and the row last clicked.
    /// </summary>
    private void talentSkillCultivateButtonClick()
    {
        if (nowSelectPetData != null)
        {
            WindowManager.Instance.Open<PetTalentWindow>(nowSelectPetData, talentSkillClickIndex);
        }
    }

    /// <summary>
    /// Shows the pet's level against the recommended rebirth level and the number of MM pets
    /// against 1; without a pet the level reads 0.
    /// </summary>
    public void updateTrainingContentNewView()
    {
        if (nowSelectPetData != null)
        {
            trainingContentNewView.m_level.text = string.Format("{0}/{1}", nowSelectPetData.Level, ConfigAllControlVO.PetTransRecommendLv);
        }
        else
        {
            trainingContentNewView.m_level.text = string.Format("{0}/{1}", 0, ConfigAllControlVO.PetTransRecommendLv);
        }
        int mmLevel = PetModel.Ins.GetAllMM().Count;
        trainingContentNewView.m_mmNum.text = string.Format("{0}/{1}", mmLevel, 1);
    }

    /// <summary>
    /// Teleports to the fixed map position and closes the training hint panel.
    /// </summary>
    private void leaveForButtonClick()
    {
        GameSceneMgr.Ins.ChangeMap(32021, 31, 32);
        trainingContentNewViewCloseButton();
    }

    private void trainingContentNewViewCloseButton()
    {
        window.m_isShowTrainingContentCon.selectedIndex = 0;
    }

    /// <summary>
    /// Requests foster data and opens the foster panel; UpdateMMCultivateData ignores replies
    /// unless this panel controller is 1.
    /// </summary>
    private void openFosterMMView()
    {
        ProxyMgr.Ins.petProxy.ReqPetMMFoster();
        window.m_isShowMMcultivateCon.selectedIndex = 1;
    }

    /// <summary>
    /// Refuses a pet that has all four MM stone attributes at 50 at level 79; otherwise sends it
    /// into the grid picked earlier (or -1), clears that pick and reopens the foster panel.
    /// </summary>
    private void fosterMMButtonClick()
    {
        if (nowSelectPetData != null)
        {
            int tgh = nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.tghOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.tghOfMaleifeiya] : 0;
            int vital = nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.vitalOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.vitalOfMaleifeiya] : 0;
            int str = nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.strOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.strOfMaleifeiya] : 0;
            int dex = nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.dexOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.dexOfMaleifeiya] : 0;

            if (tgh == 50 && vital == 50 && str == 50 && dex == 50 && nowSelectPetData.Level == 79)
            {
                TipsMgr.Ins.ShowLanguageTips(71258);
                return;
            }
            ProxyMgr.Ins.petProxy.ReqPetMoveToFoster(nowSelectPetData.Id, petMMPutInIndex);
            petMMPutInIndex = -1;
            window.m_isShowMMcultivateCon.selectedIndex = 1;
        }
    }

    /// <summary>
    /// Always clears the option selection, even when the panel is closed. With the panel open, it
    /// copies the unlocked grids and the grid info from the reply, then redraws one row per config
    /// grid.
    /// </summary>
    private void UpdateMMCultivateData(object data)
    {
        clearSelect();
        if (window.m_isShowMMcultivateCon.selectedIndex != 1)
        {
            return;
        }
        if (data != null && data is AckPetMMFoster)
        {
            petMMFosterData = data as AckPetMMFoster;
            if (nowUnlocks == null)
            {
                nowUnlocks = new List<int>();
                for (int i = 0; i < petMMFosterData.Unlocks.Count; i++)
                {
                    nowUnlocks.Add(petMMFosterData.Unlocks[i]);
                }
            }
            else
            {
                nowUnlocks.Clear();
                for (int i = 0; i < petMMFosterData.Unlocks.Count; i++)
                {
                    nowUnlocks.Add(petMMFosterData.Unlocks[i]);
                }
            }
            if (mmFosterInfo == null)
            {
                mmFosterInfo = new Dictionary<int, PBMMFosterInfo>();
                for (int i = 0; i < petMMFosterData.Info.Count; i++)
                {
                    // Entries are keyed by their own Index, so a later entry with the same Index
                    // replaces the earlier one.
                    mmFosterInfo[petMMFosterData.Info[i].Index] = petMMFosterData.Info[i];
                }
            }
            else
            {
                mmFosterInfo.Clear();
                for (int i = 0; i < petMMFosterData.Info.Count; i++)
                {
                    mmFosterInfo[petMMFosterData.Info[i].Index] = petMMFosterData.Info[i];
                }
            }
            petMMCultivateNewView.m_cultivateList.numItems = configFosterVOList.Count;
        }
    }

    /// <summary>
    /// Reacts to a skin being picked: stores its id, plays it on the skin page, lists its bonus
    /// attributes and switches between the wear buttons (skin owned) and the buy button (not
    /// owned).
    /// </summary>
    private void UpdatePetSkinModel(PetSelectpetData data)
    {
        var modelIdd = (uint)data.modelIdd;
        PetData nowSelectpetData = data.nowSelectpetData;

        SkinModelIdd = modelIdd; //保存 当前选中的宠物皮肤ID

        if (pageBtnIndex == 5) //皮肤按钮下标
        {
            model.SetAnimation(modelIdd, true);
        }

        var SkinPetDic = ConfigSkinPetMgr.Ins.getConfigSkinPetDic();

        skinPetVO = null;
        skinPetVO = ConfigSkinPetMgr.Ins.getVO((int)modelIdd);

        window.m_AttributeTextList.itemRenderer = RendererAttributeText;
        window.m_AttributeTextList.numItems = skinPetVO.AddAtt.Count;

        // The appearance flag compares the id with the worn show skin and the attribute flag with
        // the worn attribute skin; the fields read by the wear buttons are set from the same
        // comparisons.
        bool isAppearance = (long)modelIdd == nowSelectpetData.WearSkinShow;
        bool isAttribute = (long)modelIdd == nowSelectpetData.WearAttrSkinId;
        this.isAppearance = (long)modelIdd == nowSelectpetData.WearSkinShow;
        this.isAttribute = (long)modelIdd == nowSelectpetData.WearAttrSkinId;

        if (isAppearance)
        {
            window.m_ShowBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520444));
        }
        else
        {
            window.m_ShowBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520445));
        }

        if (isAttribute)
        {
            window.m_RemoveBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520442));
        }
        else
        {
            window.m_RemoveBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520443));
        }

        // Ownership means the pet's SkinShows contains this id.
        isGet = nowSelectpetData.SkinShows.Contains((int)modelIdd);

        if (isGet)
        {
            window.m_generalButtonNew.visible = false;
            window.m_ResourceButtonNew.visible = false;
            window.m_ShowBtn.visible = true;
            window.m_RemoveBtn.visible = true;
        }
        else
        {
            window.m_generalButtonNew.visible = true;
            window.m_ResourceButtonNew.visible = true;
            window.m_ShowBtn.visible = false;
            window.m_RemoveBtn.visible = false;

            UI_ResourceButtonNew resourceButtonNew = window.m_ResourceButtonNew;
            // The first price pair gives the amount at index 1 and the coin type at index 0.
            resourceButtonNew.m_titleText.text = skinPetVO.price[0][1].ToString();
            resourceButtonNew.m_iconNew.url = FGUIUtils.GetCoinUrl(skinPetVO.price[0][0]);
        }

        // The bonus attribute panel appears only for an owned skin that is worn for attributes;
        // with two bools, & gives the same result as &&.
        if (isGet & isAttribute)
        {
            window.m_AttributeBG.visible = true;
            window.m_AttributeText.visible = true;
            window.m_AttributeTextList.visible = true;
        }
        else
        {
            window.m_AttributeBG.visible = false;
            window.m_AttributeText.visible = false;
            window.m_AttributeTextList.visible = false;

        }
    }

    /// <summary>
    /// Clears the grid and option selection in the foster panel; nowSelectIndex becomes -1, so the
    /// cultivate button finds no grid.
    /// </summary>
    private void clearSelect()
    {
        petMMCultivateNewView.m_cultivateList.SelectNone();
        petMMCultivateNewView.m_selectConList.numItems = 0;
        petMMCultivateNewView.m_selectConList.SelectNone();
        nowSelectIndex = -1;
    }

    /// <summary>
    /// Linear search of the unlocked grid numbers; before any foster reply the list is null and
    /// every grid counts as locked.
    /// </summary>
    private bool judgeGridIsOpen(int index)
    {
        if (nowUnlocks != null)
        {
            for (int i = 0; i < nowUnlocks.Count; i++)
            {
                if (nowUnlocks[i] == index)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Row i stands for grid i + 1. An unlocked grid with data shows its pet by status, an unlocked
    /// grid without data shows empty, and a locked grid shows locked.
    /// </summary>
    private void cultivateListRenderer(int index, GObject obj)
    {
        UI_mmCultivateButton comp = obj as UI_mmCultivateButton;

        if (judgeGridIsOpen(index + 1))//打开了格子
        {
            if (mmFosterInfo.ContainsKey(index + 1))//有数据
            {
                PBMMFosterInfo data = mmFosterInfo[index + 1];
                comp.m_stateCon.selectedIndex = 2;

                // Status 0 is waiting, 1 is training and any other value is finished, as the
                // branches below show.
                comp.m_cultivateComp.selectedIndex = data.Status;
                if (data.Status == 0)//待机状态
                {
                    // Reuses the grid's model when it exists, otherwise creates one in this row's
                    // loader and stores it for later redraws.
                    if (modelDic.ContainsKey(index + 1))
                    {
                        modelDic[index + 1].SetAnimation((uint)ConfigEnemyBaseMgr.Ins.getVO(data.PetInfo.ConfigId).petSkin, true);
                    }
                    else
                    {
                        var model = AddAnimator((uint)ConfigEnemyBaseMgr.Ins.getVO(data.PetInfo.ConfigId).petSkin, comp.m_petModel);
                        modelDic[index + 1] = model;
                    }
                    comp.m_cancelButton.data = index + 1;
                    comp.m_cancelButton.onClick.Add(cancelButtonClick);

                }
                else if (data.Status == 1)//训练中
                {
                    if (modelDic.ContainsKey(index + 1))
                    {
                        modelDic[index + 1].SetAnimation((uint)ConfigEnemyBaseMgr.Ins.getVO(data.PetInfo.ConfigId).petSkin, true);
                    }
                    else
                    {
                        var model = AddAnimator((uint)ConfigEnemyBaseMgr.Ins.getVO(data.PetInfo.ConfigId).petSkin, comp.m_petModel);
                        modelDic[index + 1] = model;
                    }

                    // Remaining seconds are split into hours and minutes, and progress is the
                    // elapsed part. Example: 5400 seconds left of 7200 shows 1 hour 30 minutes and
                    // a bar at 1800 of 7200.
                    comp.m_surpTime.SetVar("hour", (data.Second / 3600).ToString()).SetVar("min", (data.Second % 3600 / 60).ToString()).FlushVars();
                    comp.m_cultivateProg.max = ConfigFosterMgr.Ins.getNeedTime(data.ConfigId);
                    comp.m_cultivateProg.value = ConfigFosterMgr.Ins.getNeedTime(data.ConfigId) - data.Second;
                }
                else//培养完成
                {
                    // A finished grid shows its reward item when there is one; the collect button
                    // carries the grid number.
                    comp.m_getButton.data = index + 1;
                    if (data.RewardInfo != null)
                    {
                        CommonConfigItemData itemData = new CommonConfigItemData().Creation(data.RewardInfo.ConfigId, 0, data.RewardInfo.Count, 0, data.RewardInfo.Binding);
                        setItemData(comp.m_item, itemData);

                        comp.m_itemName.text = FGUIUtils.GetItemName(data.RewardInfo.ConfigId);
                    }

                    comp.m_getButton.onClick.Add(getButtonClick);
                }
            }
            else//无数据
            {
                comp.m_stateCon.selectedIndex = 0;
            }
        }
        else//未打开
        {
            comp.m_stateCon.selectedIndex = 1;
        }
        comp.data = index + 1;
        comp.onClick.Add(cultivateListRenderClick);
    }

    /// <summary>
    /// Sends the grid number carried by the button to take the pet back out of fostering.
    /// </summary>
    private void cancelButtonClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;
        ProxyMgr.Ins.petProxy.ReqPetMMQuitFoster(index);
    }

    private void getButtonClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;
        ProxyMgr.Ins.petProxy.ReqPetMMFosterTake(index);
    }

    /// <summary>
    /// A locked grid shows a tip and opens the privilege window. An occupied grid loads its options
    /// and hides them while training or finished. An empty grid is remembered in petMMPutInIndex
    /// and the panel closes, so the player can send a pet with fosterMMButtonClick.
    /// </summary>
    private void cultivateListRenderClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;
        nowSelectIndex = index;
        if (!judgeGridIsOpen(index))
        {
            //VIP等级不够
            TipsMgr.Ins.ShowLanguageTips(10046);
            WindowManager.Instance.Open<PrivilegeActivityWindow>();
            return;
        }

        if (mmFosterInfo.ContainsKey(index))
        {
            // If the config has no options for this grid, the previous grid's option list stays in
            // use.
            if (configFosterVOList.ContainsKey(index))
            {
                nowSelectFosterVoList = configFosterVOList[index];
            }

            PBMMFosterInfo data = mmFosterInfo[index];

            if (data.Status == 1 || data.Status == 2)
            {
                petMMCultivateNewView.m_selectConList.visible = false;
            }
            else
            {
                petMMCultivateNewView.m_selectConList.visible = true;
            }
            petMMCultivateNewView.m_selectConList.numItems = nowSelectFosterVoList.Count;
            // Choosing another grid clears any chosen option and hides the time line until an
            // option is clicked.
            petMMCultivateNewView.m_selectConList.SelectNone();
            petMMCultivateNewView.m_cultivateTime.visible = false;
            nowSelectFosterData = null;
        }
        else
        {
            petMMPutInIndex = index;
            window.m_isShowMMcultivateCon.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Each option shows its cost, coin type at index 0 and amount at index 1, and carries its
    /// config for the click handler.
    /// </summary>
    private void selectConListRenderer(int index, GObject obj)
    {
        UI_mmCultivateConsume comp = obj as UI_mmCultivateConsume;
        if (index < nowSelectFosterVoList.Count)
        {
            ConfigFosterVO vo = nowSelectFosterVoList[index];
            comp.m_num.text = vo.num[1].ToString();
            comp.icon = FGUIUtils.GetCoinUrl(vo.num[0]);
            comp.data = vo;
            comp.onClick.Add(selectConListRenderClick);
        }
    }

    /// <summary>
    /// Each row shows a bonus attribute name with its value divided by 100, with a percent sign
    /// when the attribute is a percentage. Example: 1500 on a percentage attribute shows 15%.
    /// </summary>
    private void RendererAttributeText(int index, GObject obj)
    {
        UI_AttributeText comp = obj as UI_AttributeText;

        var SkinAttributeData = ConfingAttrTranslationMgr.Ins.getVO(skinPetVO.AddAtt[index][0]);

        if (SkinAttributeData.isPercent > 0)
        {
            comp.m_AttributeText1.text = string.Format("{0}:{1}%", FGUIUtils.FormatStringByLangID(SkinAttributeData.chinese), skinPetVO.AddAtt[index][1] / 100);
        }
        else
        {
            comp.m_AttributeText1.text = string.Format("{0}:{1}", FGUIUtils.FormatStringByLangID(SkinAttributeData.chinese), skinPetVO.AddAtt[index][1] / 100);
        }
    }

    /// <summary>
    /// NeedTime is in seconds and is shown in whole hours. Example: 7200 shows 2.
    /// </summary>
    private void selectConListRenderClick(EventContext obj)
    {
        ConfigFosterVO data = ((GObject)obj.sender).data as ConfigFosterVO;
        nowSelectFosterData = data;
        if (data != null)
        {
            petMMCultivateNewView.m_cultivateTime.SetVar("num", (data.NeedTime / 3600).ToString()).FlushVars();
            petMMCultivateNewView.m_cultivateTime.visible = true;
        }
    }

    /// <summary>
    /// Starts fostering only when the grid has a pet, the pet is waiting (status 0) and an option
    /// is chosen. Option state 0 starts directly for unbound pets and asks first for bound ones;
    /// other states always ask first, each with its own message.
    /// </summary>
    private void cultivateButtonClick()
    {
        if (mmFosterInfo.ContainsKey(nowSelectIndex))
        {
            if (mmFosterInfo[nowSelectIndex].Status == 0)
            {
                if (nowSelectFosterData != null)
                {
                    if (nowSelectFosterData.state == 0)
                    {
                        if (mmFosterInfo[nowSelectIndex].PetInfo.Binding != 0)
                        {
                            TipsMgr.Ins.OpenNoticeConfirmWindow(117004, () =>
                            {
                                // The callback reads nowSelectIndex and nowSelectFosterData when
                                // confirmed, not when the button was pressed.
                                ProxyMgr.Ins.petProxy.ReqPetMMStartFoster(nowSelectIndex, nowSelectFosterData.id);
                            }, null, FGUIUtils.GetItemName(nowSelectFosterData.num[0]));
                        }
                        else
                        {
                            ProxyMgr.Ins.petProxy.ReqPetMMStartFoster(nowSelectIndex, nowSelectFosterData.id);
                        }
                    }
                    else if (nowSelectFosterData.state == 1)
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(117009, () =>
                        {
                            ProxyMgr.Ins.petProxy.ReqPetMMStartFoster(nowSelectIndex, nowSelectFosterData.id);
                        }, null, FGUIUtils.GetItemName(nowSelectFosterData.num[0]));
                    }
                    else
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(117006, () =>
                        {
                            ProxyMgr.Ins.petProxy.ReqPetMMStartFoster(nowSelectIndex, nowSelectFosterData.id);
                        }, null, FGUIUtils.GetItemName(nowSelectFosterData.num[0]));
                    }
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(71218);
                }
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(71216);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(71217);
        }
    }

    private void petMMCultivateNewViewCloseClick()
    {
        window.m_isShowMMcultivateCon.selectedIndex = 0;
    }

    /// <summary>
    /// Toggles battle: with the battle button inactive it sends op 1, asking first for pets with
    /// Binding 3; otherwise it sends op 2 unless the current task event is listed in RestPet.
    /// </summary>
    public void outBoundBtnClick()
    {

        if (selectPetId != 0)
        {
            if (petAttributeNewView.m_battleOrRestCon.selectedIndex == 0)
            {
                if (nowSelectPetData != null)
                {
                    if (nowSelectPetData.Binding == 3)
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(102005, () =>
                        {
                            GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 1);
                        });
                    }
                    else
                    {
                        GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 1);
                    }
                }
            }
            else
            {
                if (TaskModel.Ins.TaskState != null)
                {
                    if (ConfigAllControlVO.RestPet.Contains(TaskModel.Ins.TaskState.GoingEvnetId))
                    {
                        TipsMgr.Ins.ShowLanguageTips(20914);
                        return;
                    }
                }
                GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 2);
            }
        }
    }

    /// <summary>
    /// Toggles riding: with the ride button inactive it sends op 3 only if the pet's skin is
    /// rideable, asking first for Binding 3; otherwise it sends op 2.
    /// </summary>
    private void riDingBtnClick()
    {
        if (selectPetId != 0)
        {
            if (petAttributeNewView.m_rideOrRestCon.selectedIndex == 0)
            {
                if (nowSelectPetData != null)
                {
                    if (nowSelectPetData.Binding == 3)
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(102005, () =>
                        {
                            if (PetModel.Ins.getPetRideMessage(ConfigEnemyBaseMgr.Ins.getVO(nowSelectPetData.EnemyBaseId).petSkin))
                            {
                                GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 3);
                            }
                            else
                            {
                                TipsMgr.Ins.ShowLanguageTips(810377);
                            }
                        });
                    }
                    else
                    {
                        if (PetModel.Ins.getPetRideMessage(ConfigEnemyBaseMgr.Ins.getVO(nowSelectPetData.EnemyBaseId).petSkin))
                        {
                            GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 3);
                        }
                        else
                        {
                            TipsMgr.Ins.ShowLanguageTips(810377);
                        }
                    }
                }
            }
            else
            {
                GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 2);
            }
        }
    }

    /// <summary>
    /// A locked pet gets the unlock prompt and request value 2, an unlocked one the lock prompt and
    /// value 1; the callback captures this pet, not the later selection.
    /// </summary>
    private void petLockBtnOnClick()
    {
        if (selectPetId != 0)
        {
            if (selectPetIndex < petData.Count)
            {
                PetData data = petData[selectPetIndex];
                int tipsID = data.LockState == true ? 170002 : 170001;
                TipsMgr.Ins.OpenNoticeConfirmWindow(tipsID, () =>
                {
                    ProxyMgr.Ins.petProxy.ReqLockOrUnLock(data.Id, data.LockState == true ? 2 : 1);
                });
            }
        }
    }

    /// <summary>
    /// Sends op 7 after the cost prompt, which receives the amount at index 1 of addPetLoyal; pets
    /// with Binding 3 get an extra confirmation before that prompt.
    /// </summary>
    private void addLoyalClick()
    {
        if (selectPetIndex < petData.Count)
        {
            if (nowSelectPetData.Binding == 3)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180008, () =>
                {
                    openNoticeConfirmWindow(102002, new Action(() =>
                    {
                        GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 7);
                    }), null, ConfigAllControlVO.addPetLoyal[1]);
                });
            }
            else
            {
                openNoticeConfirmWindow(102002, new Action(() =>
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 7);
                }), null, ConfigAllControlVO.addPetLoyal[1]);
            }
        }
    }

    /// <summary>
    /// Opens the pre-rebirth info popup anchored to the previous-name button.
    /// </summary>
    private void previousNameButtonClick()
    {
        if (selectPetId != 0)
        {
            if (selectPetIndex < petData.Count)
            {
                PetData data = petData[selectPetIndex];
                TipsMgr.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem, window.m_previousName, data.PetBeForeRebirth);
            }
        }
    }

    /// <summary>
    /// Fills the training hint texts before showing the panel; Show(100) also comes here.
    /// </summary>
    private void rebirthButtonClick()
    {
        updateTrainingContentNewView();
        window.m_isShowTrainingContentCon.selectedIndex = 1;
    }

    /// <summary>
    /// Splits LockTime seconds into days, hours and minutes for the tip. Example: 90061 gives 1
    /// day, 1 hour, 1 minute, while the header shows 2 days for the same value.
    /// </summary>
    private void petSafetyLockClick()
    {
        if (nowSelectPetData != null)
        {
            int day = nowSelectPetData.LockTime / (60 * 60 * 24);
            int hour = nowSelectPetData.LockTime % (60 * 60 * 24) / 3600;
            int minute = nowSelectPetData.LockTime % (60 * 60 * 24) % 3600 / 60;
            TipsMgr.Ins.ShowLanguageTips(71212, day, hour, minute);
        }
    }

    private void alterNameClick()
    {
        if (selectPetIndex < petData.Count)
        {
            var data = petData[selectPetIndex];
            WindowManager.Instance.Open<RePetNameWindow>(data);
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70920);
        }
    }

    /// <summary>
    /// Asks for confirmation with the pet's name before sending op 4 for the selected id.
    /// </summary>
    private void deleteClick()
    {
        if (selectPetId != 0)
        {
            if (selectPetIndex < petData.Count)
            {
                var data = petData[selectPetIndex];
                openNoticeConfirmWindow(180014, new Action(() =>
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, 4);
                }), null, data.Name);
            }
        }
    }

    private void petAtlasButtonClick()
    {
        WindowManager.Instance.Open<PetAtlasNewWindow>();
    }

    private void storeHouseButtonClick()
    {
        WindowManager.Instance.Open<PetStoreHouseWindow>();
    }

    private void closeButtonClick()
    {
        WindowManager.Instance.Close<PetNewWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Closes the skin view after the base window so its own state is released too.
    /// </summary>
    public override void Close()
    {
        base.Close();
        PetSkinViewScript.Close();
    }

    /// <summary>
    /// Sends a purchase of the last picked skin for the selected pet.
    /// </summary>
    private void GeneralButtonNewOnClick()
    {
        ProxyMgr.Ins.petProxy.ReqBuyPetSkin(nowSelectPetData.Id, (int)SkinModelIdd);
    }

    /// <summary>
    /// Slot 1 is appearance: when this skin is already worn it sends id 0, otherwise the picked id.
    /// The title changes at once, but the flag itself changes only in UpdatePetSkinModel.
    /// </summary>
    private void PetSkinAppearanceBtnOnClick()
    {
        if (isAppearance)
        {
            window.m_ShowBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520444));
            ProxyMgr.Ins.petProxy.ReqWearPetSkin(nowSelectPetData.Id, 0, 1);
        }
        else
        {
            window.m_ShowBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520445));
            ProxyMgr.Ins.petProxy.ReqWearPetSkin(nowSelectPetData.Id, (int)SkinModelIdd, 1);
        }
    }

    /// <summary>
    /// Same as the appearance button but for slot 2, the attribute skin, using the attribute flag
    /// and the remove button's title.
    /// </summary>
    private void PetSkinAttributeBtnOnClick()
    {
        if (isAttribute)
        {
            window.m_RemoveBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520442));
            ProxyMgr.Ins.petProxy.ReqWearPetSkin(nowSelectPetData.Id, 0, 2);
        }
        else
        {
            window.m_RemoveBtn.m_titleText.text = (FGUIUtils.FormatStringByLangID(520443));
            ProxyMgr.Ins.petProxy.ReqWearPetSkin(nowSelectPetData.Id, (int)SkinModelIdd, 2);
        }
    }
}
