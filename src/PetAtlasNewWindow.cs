/*
 * Shows a pet catalogue: a FairyGUI tree lists each race as a folder and that race's pet types as
 * leaves, built once in Init from the race config and the per-race pet lists. Clicking a leaf
 * stores its pet type config and matching enemy base config in fields, and showPetData fills the
 * name, quality, model animation, growth ranges, four attribute lists and acquisition info from
 * them. Show picks a default selection and fires the same click handlers a user would. The
 * attribute renderers and the catch button all read the stored pet type, so they rely on a leaf
 * having been selected first.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using ILGame;
using UI_Pet;
using UnityEngine;
using Spine.Unity;

public class PetAtlasNewWindow:UIBaseViewMode
{
    //ui界面类
    private UI_PetAtlasNewWindow window;
    /// <summary>
    /// Pet type config of the last clicked leaf; null until a leaf is clicked, then read by
    /// showPetData, the four attribute renderers and catchButtonClick.
    /// </summary>
    private ConfigPetTypeVO petTypeData;
    /// <summary>
    /// Looked up from petTypeData.enemyBaseId on each leaf click; if the lookup returns null,
    /// showPetData shows nothing for that pet.
    /// </summary>
    private ConfigEnemyBaseVO petBaseVo;
    /// <summary>
    /// Created by the first showPetData call and reused afterwards, so later selections only swap
    /// the animation instead of adding another model.
    /// </summary>
    private UIModel model;
    private int showAttriIndex;
    /// <summary>
    /// Folder and child positions chosen by Show; both are reset to 0 on every Show before any pet
    /// id is looked up.
    /// </summary>
    private int clickPetTypeIndex;
    private int clickPetIdIndex;
    //表格数据
    private List<ConfigRaceVO> mainMenus;

    public override string name { get { return "PetAtlasNewWindow"; } }
    public override string Package { get { return "UI_Pet"; } }
    /// <summary>
    /// A new list is built on every read, holding only the shared public package this window's
    /// items draw resources from.
    /// </summary>
    public override List<string> DependPackageList { get { List<string> list = new List<string>(); list.Add("UI_Public"); return list; } }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.HideDispose; } }
    /// <summary>
    /// Handlers and list renderers are registered before the tree is filled, and the tree is filled
    /// here only once, so Show can rely on mainMenus and the folder items already existing.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_PetAtlasNewWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        InitResource(window.m_cnt_resource);
        // The renderer is assigned before treeNodeUpdateData adds nodes, so every node it adds is
        // drawn through TreeNodeRender.
        window.m_petList.treeNodeRender = TreeNodeRender;
        window.m_petList.onClickItem.Add(treeNodeRendeClick);
        window.m_attriList1.itemRenderer = attriListRenderer1;
        window.m_attriList2.itemRenderer = attriListRenderer2;
        window.m_attriList3.itemRenderer = attriListRenderer3;
        window.m_attriList4.itemRenderer = attriListRenderer4;
        treeNodeUpdateData();
        window.m_getButton.onClick.Add(catchButtonClick);
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }
    /// <summary>
    /// data[0], when given, must be a boxed int pet id, or the cast throws.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        //tree 默认选中
        clickPetTypeIndex = 0;
        clickPetIdIndex = 0;
        // With no data, or an id not found under any race, both indexes stay 0 and the first
        // folder's first child is selected.
        if (data != null && data.Length >= 1)
        {
            int petId = (int)data[0];
            //查找当前 petId 的在哪个大类下面
            ConfigPetTypeVO pet_data= ConfigPetTypeMgr.Ins.getVO(petId);
            // Folder position follows mainMenus order and child position follows returnPetList
            // order, matching how the tree was built in treeNodeUpdateData.
            if (pet_data != null) {
                for (int i = 0; i < mainMenus.Count; i++)
                {
                    ConfigRaceVO config_race = mainMenus[i];
                    if (config_race != null && config_race.id == pet_data.type)
                    { 
                        clickPetTypeIndex = i;
                        //查找子位置
                        List<ConfigPetTypeVO> subPetDatas = ConfigPetTypeMgr.Ins.returnPetList(config_race.id);
                        if (subPetDatas != null)
                        {
                            for (int j = 0; j < subPetDatas.Count; j++)
                            {
                                ConfigPetTypeVO subTypeVo = subPetDatas[j];
                                if (subTypeVo.id == petId)
                                {
                                    clickPetIdIndex = j;
                                    break;
                                }
                            }
                            // The race loop only stops here when that race has a pet list; if
                            // returnPetList gives null, scanning goes on through the remaining
                            // races.
                            break;
                        }
                    }
                }
            }
        }
        // The bounds checks skip the default selection when the tree has fewer items or the folder
        // fewer children than the chosen index.
        if (window.m_petList.numItems > clickPetTypeIndex)
        {
            UI_petAtlasTreeNewItem tree = window.m_petList.GetChildAt(clickPetTypeIndex) as UI_petAtlasTreeNewItem;
            // The folder's click is fired first, then the child cell's click, so selection goes
            // through the same handlers as a real click.
            tree.onClick.Call();
            if (tree.treeNode.numChildren > clickPetIdIndex)
            { 
                (tree.treeNode.GetChildAt(clickPetIdIndex).cell).onClick.Call();
            }
        }
    }

    /// <summary>
    /// Folder nodes carry a ConfigRaceVO and leaf nodes carry a ConfigPetTypeVO, as set in
    /// treeNodeUpdateData.
    /// </summary>
    private void TreeNodeRender(GTreeNode node, GComponent obj)
    {
        if (node.isFolder)
        {
            UI_petAtlasTreeNewItem file = obj as UI_petAtlasTreeNewItem;
            ConfigRaceVO raceVO = node.data as ConfigRaceVO;
            file.m_name.text = FGUIUtils.GetStringByLangID(raceVO.name);
            file.icon = FGUIUtils.GetLoaderUrl("UI_Public", raceVO.classIcon);
        }
        else
        {
            UI_petAtlasSubItem file = obj as UI_petAtlasSubItem;
            ConfigPetTypeVO petTypeVo = node.data as ConfigPetTypeVO;
            file.m_name.text = FGUIUtils.GetStringByLangID(petTypeVo.name);
            file.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            file.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // The enemy base lookup can return null; quality, grade and head icon are then left as
            // the cell already had them.
            ConfigEnemyBaseVO baseVO = ConfigEnemyBaseMgr.Ins. getCfgByFormerId(petTypeVo.enemyBaseId);
            if (baseVO != null) {
                file.m_PetAvatar.GetController("qualityCon").selectedIndex = baseVO.petQuality;
                file.m_gradeButton.GetController("gradeCon").selectedIndex = baseVO.petQuality;
                file.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public",baseVO.icon_pethead);
            }
        }
    }

    /// <summary>
    /// Folder clicks and leaves without a ConfigPetTypeVO do nothing here.
    /// </summary>
    private void treeNodeRendeClick(EventContext context) {
        GTreeNode selecteD = ((GObject)context.data).treeNode;
        if (!selecteD.isFolder && (selecteD.data is ConfigPetTypeVO)) {
            petTypeData = selecteD.data as ConfigPetTypeVO;
            // If this lookup fails, petTypeData still changes but showPetData draws nothing, so
            // the panel keeps the previous pet while the catch button uses the new one.
            petBaseVo = ConfigEnemyBaseMgr.Ins.getCfgByFormerId(petTypeData.enemyBaseId);
            showPetData();
        }
    }

    /// <summary>
    /// Races appear as folders in the order getListConfigRaceVo returns them, each followed by its
    /// pets in returnPetList order; a race whose list is null becomes an empty folder.
    /// </summary>
    private void treeNodeUpdateData() {
        mainMenus = ConfigRaceMgr.Ins.getListConfigRaceVo();
        for (int i = 0; i < mainMenus.Count; i++)
        {
            GTreeNode folderNode = new GTreeNode(true, "ui://cgim7o6ccc39bf0");
            folderNode.data = mainMenus[i];
            window.m_petList.rootNode.AddChild(folderNode);
            List<ConfigPetTypeVO> subCfgPetTypes = ConfigPetTypeMgr.Ins.returnPetList(mainMenus[i].id);
            if (subCfgPetTypes != null)
            {
                for (int j = 0; j < subCfgPetTypes.Count; j++)
                {
                    GTreeNode subNode = new GTreeNode(false, "ui://cgim7o6ccc39bf1");
                    subNode.data = subCfgPetTypes[j];
                    folderNode.AddChild(subNode);
                }
            }
        }
    }

    /// <summary>
    /// Both configs must be present; otherwise the whole panel is left as it was.
    /// </summary>
    private void showPetData() {
        if (petTypeData != null&&petBaseVo!=null) {
            window.m_petName.text= FGUIUtils.FormatStringByLangID(petTypeData.name);
            window.m_gradeButton.GetController("gradeCon").selectedIndex = petBaseVo.petQuality;
            // The model is created once with the pet's skin and reused afterwards, with
            // SetAnimation only changing the skin it plays.
            if(model ==null)
                model = AddAnimator((uint)petBaseVo.petSkin,window.m_petModel);
            else
                model.SetAnimation((uint)petBaseVo.petSkin, true);
            PetUtil.petPropertyShowTwo(window.m_petNature, petBaseVo.attribute);

            // growthRate and transGrowthRate need at least two entries; a growthRate of [3, 5]
            // shows as "3-5".
            window.m_growUp1.SetVar("num", string.Format("{0}-{1}", petTypeData.growthRate[0],petTypeData.growthRate[1])).FlushVars();
            window.m_growUp2.SetVar("num", string.Format("{0}-{1}" , petTypeData.transGrowthRate[0], petTypeData.transGrowthRate[1])).FlushVars();
            // Setting numItems to 4 makes each list run its renderer for indexes 0 to 3, which
            // then read the current petTypeData.
            window.m_attriList1.numItems = 4;
            window.m_attriList2.numItems = 4;
            window.m_attriList3.numItems = 4;
            window.m_attriList4.numItems = 4;
            // A clickEvent of 0 selects page 1 of the get-path controller; any other value selects
            // page 0 and shows the acquire text.
            if (petTypeData.clickEvent == 0) {
                window.m_getPath.selectedIndex = 1;
            } else {
                window.m_getPath.selectedIndex = 0;
                window.m_getPathText.text = FGUIUtils.FormatStringByLangID(petTypeData.acquire);
            }
            //设置乘骑判断按钮
            window.m_isRideCon.selectedIndex = PetModel.Ins.getPetRideConfigMessage(petBaseVo.petSkin,PlayerModel.Ins.PlayerData.Ani)?1:0;
        }
    }

    /// <summary>
    /// Maps the row index to an attribute type, finds the Initial entry whose first value is that
    /// type and shows its second and third values as a range, so entry order does not matter: an
    /// entry [attack, 10, 20] shows "10-20" on row 1 wherever it sits in the list.
    /// </summary>
    private void attriListRenderer1(int index,GObject obj) {
        UI_petAtlasAttriNewItem m_item = obj as UI_petAtlasAttriNewItem;
        m_item.m_attriNameCon.selectedIndex = index;
        // The default covers indexes outside 0 to 3, though showPetData only asks for four rows.
        int showType = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            case 0:
                showType = ConfigDefinitionVO.maxHp;
                break;
            case 1:
                showType = ConfigDefinitionVO.attack;
                break;
            case 2:
                showType = ConfigDefinitionVO.def;
                break;
            case 3:
                showType = ConfigDefinitionVO.quick;
                break;
        }
        // Rows whose index reaches the entry count are not updated, so with three entries row 3
        // keeps its previous text even if the matching type exists.
        if (index < petTypeData.Initial.Count) {
            List<int> data = null;
            for (int i = 0; i < petTypeData.Initial.Count; i++)
            {
                if (petTypeData.Initial[i][0] == showType){
                    data = petTypeData.Initial[i];
                    break; 
                }
            }
            // When no entry matches the type, the row's text is left unchanged.
            if (data != null)
                m_item.m_attriName.SetVar("num",string.Format("{0}-{1}", data[1], data[2])).FlushVars();
        }
    }

    /// <summary>
    /// Same lookup as attriListRenderer1, reading transInitial.
    /// </summary>
    private void attriListRenderer2(int index, GObject obj)
    {
        UI_petAtlasAttriNewItem m_item = obj as UI_petAtlasAttriNewItem;
        m_item.m_attriNameCon.selectedIndex = index;
        int showType = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            case 0:
                showType = ConfigDefinitionVO.maxHp;
                break;
            case 1:
                showType = ConfigDefinitionVO.attack;
                break;
            case 2:
                showType = ConfigDefinitionVO.def;
                break;
            case 3:
                showType = ConfigDefinitionVO.quick;
                break;
        }
        if (index < petTypeData.transInitial.Count)
        {
            List<int> data = null;
            for (int i = 0; i < petTypeData.transInitial.Count; i++)
            {
                if (petTypeData.transInitial[i][0] == showType)
                {
                    data = petTypeData.transInitial[i];
                    break;
                }
            }
            if (data != null)
                m_item.m_attriName.SetVar("num", string.Format("{0}-{1}", data[1],data[2])).FlushVars();
        }
    }

    /// <summary>
    /// Same lookup as attriListRenderer1, reading FullLevel.
    /// </summary>
    private void attriListRenderer3(int index, GObject obj)
    {
        UI_petAtlasAttriNewItem m_item = obj as UI_petAtlasAttriNewItem;
        m_item.m_attriNameCon.selectedIndex = index;
        int showType = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            case 0:
                showType = ConfigDefinitionVO.maxHp;
                break;
            case 1:
                showType = ConfigDefinitionVO.attack;
                break;
            case 2:
                showType = ConfigDefinitionVO.def;
                break;
            case 3:
                showType = ConfigDefinitionVO.quick;
                break;
        }
        if (index < petTypeData.FullLevel.Count)
        {
            List<int> data = null;
            for (int i = 0; i < petTypeData.FullLevel.Count; i++)
            {
                if (petTypeData.FullLevel[i][0] == showType)
                {
                    data = petTypeData.FullLevel[i];
                    break;
                }
            }
            if (data != null)
                m_item.m_attriName.SetVar("num", string.Format("{0}-{1}", data[1], data[2])).FlushVars();
        }
    }

    /// <summary>
    /// Same lookup as attriListRenderer1, reading transFullLevel.
    /// </summary>
    private void attriListRenderer4(int index, GObject obj)
    {
        UI_petAtlasAttriNewItem m_item = obj as UI_petAtlasAttriNewItem;
        m_item.m_attriNameCon.selectedIndex = index;
        int showType = ConfigDefinitionVO.maxHp;
        switch (index)
        {
            case 0:
                showType = ConfigDefinitionVO.maxHp;
                break;
            case 1:
                showType = ConfigDefinitionVO.attack;
                break;
            case 2:
                showType = ConfigDefinitionVO.def;
                break;
            case 3:
                showType = ConfigDefinitionVO.quick;
                break;
        }
        if (index < petTypeData.transFullLevel.Count)
        {
            List<int> data = null;
            for (int i = 0; i < petTypeData.transFullLevel.Count; i++)
            {
                if (petTypeData.transFullLevel[i][0] == showType)
                {
                    data = petTypeData.transFullLevel[i];
                    break;
                }
            }
            if (data != null)
                m_item.m_attriName.SetVar("num", string.Format("{0}-{1}", data[1], data[2])).FlushVars();
        }
    }

    private void catchButtonClick() {
        // The selected pet type's isCatch is used as the transfer config id; the map change uses
        // that config's map id and the first two values of its coordinate.
        ConfigTransferPetVO transferPetVO = ConfigTransferPetMgr.Ins.getVO(petTypeData.isCatch);
        GameSceneMgr.Ins.ChangeMap(transferPetVO.mapId, transferPetVO.tranferCoordinate[0], transferPetVO.tranferCoordinate[1]);
        // The map change starts before this window and, if open, PetNewWindow are closed.
        closeButtonClick();
        if (Singleton<WindowManager>.Instance.IsOpenWindow<PetNewWindow>())
        { 
            Singleton<WindowManager>.Instance.Close<PetNewWindow>();
        }
    }

    private void closeButtonClick() {
        // Closes this window through the window manager rather than directly.
        Singleton<WindowManager>.Instance.Close<PetAtlasNewWindow>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
