/*
 * Lets the player rework the earth, water, fire and wind values of one owned pet and sends the
 * change request to the server. Show resets the cost to one item and calls updateView. updateView
 * picks a page depending on whether any configured pet is owned, then fills the race and pet
 * lists. Selecting a pet in the attribute list loads its change config, refreshes the item cost,
 * updates the level text and model, and rebuilds the attribute editor. The confirm button reads
 * the edited values from mAttParams, checks their total and the item stock, requests the change
 * and closes the window.
 */
using System.Collections.Generic;
using UI_Pet;
using UI_Public;
using FairyGUI;
using System;
using ProtoVO;
using Zero;
using ILGame;
using BrinoVex;

public class PetAttributeModifyWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated view root; every other UI reference in this class is reached through it, so Init
    /// must run before any other member.
    /// </summary>
    private UI_PetAttributeModifyWindow window;
    /// <summary>
    /// Race ids from the change config's open list, loaded once in Init and used to size and fill
    /// the race list.
    /// </summary>
    private List<int> listConfigRaceVo;
    /// <summary>
    /// Pet ids of the race last clicked in the race list, replaced on every race click.
    /// </summary>
    private List<int> nowRacePetList;
    /// <summary>
    /// Pets shown in the attribute page list, reloaded by updateHasPetView; RenderPetItem indexes
    /// into it.
    /// </summary>
    private List<PetData> petData;
    /// <summary>
    /// Pet chosen in the attribute page; it stays null until the first pet item is clicked, and
    /// setAttrView returns early while it is null.
    /// </summary>
    private PetData m_curPet;
    /// <summary>
    /// Change config of m_curPet, looked up by its EnemyBaseId; it supplies the cost item id and
    /// the prime attribute.
    /// </summary>
    private ConfigPetChangeVO m_config;
    /// <summary>
    /// Animator for the selected pet, created on the first selection and reused afterwards.
    /// </summary>
    private UIModel model;

    private GComponent m_bar_earth;

    private GComponent m_bar_water;

    private GComponent m_bar_fire;

    private GComponent m_bar_wind;

    private GComponent m_btn_earth_l;
    private GComponent m_btn_earth_r;

    private GComponent m_btn_fire_l;
    private GComponent m_btn_fire_r;

    private GComponent m_btn_water_l;
    private GComponent m_btn_water_r;

    private GComponent m_btn_wind_l;
    private GComponent m_btn_wind_r;

    private GTextField m_txt_nature_point;

    /// <summary>
    /// Working attribute values that the editor changes; built fresh for each selected pet in
    /// setAttrView and read on confirm.
    /// </summary>
    private BaseAttributes mAttParams;
    private UIComNatureInfo mAttNature;

    private UI_ComNatureInfoSetting mSetting;
    /// <summary>
    /// Number of cost items shown: 1 after Show, then the distance between the edited and the
    /// current prime attribute.
    /// </summary>
    private int m_needCount;

    //界面名字
    public override string name => "PetAttributeModifyWindow";
    public override string Package => "UI_Pet";

    /// <summary>
    /// Builds a new list on each get, naming the one extra package this window needs.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> packages = new List<string>();
            packages.Add("UI_Public");
            return packages;
        }
    }

    //界面隐藏后就释放，默认hideDispose
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        window = getUiWindow<UI_PetAttributeModifyWindow>();
        window.m_closeBtn.onClick.Add(closeButtonClick);

        // Virtual lists create only the visible cells and call itemRenderer for them, so renderers
        // must read their data by index.
        window.m_petListView.m_raceList.onClickItem.Add(onClickRaceList);
        window.m_petListView.m_raceList.itemRenderer = onRaceListRenderer;
        window.m_petListView.m_raceList.SetVirtual();

        window.m_petListView.m_petList.onClickItem.Add(onClickPetList);
        window.m_petListView.m_petList.itemRenderer = onPetListRenderer;
        window.m_petListView.m_petList.SetVirtual();

        listConfigRaceVo = HotSingleton<ConfigPetChangeMgr>.Ins.GetOpenList();


        window.m_petAttrView.m_petList.onClickItem.Add(OnClickPetItem);
        window.m_petAttrView.m_petList.itemRenderer = RenderPetItem;
        window.m_petAttrView.m_petList.SetVirtual();

        window.m_petAttrView.m_sureBtn.onClick.Add(modifyPetClick);
        // Caches the editor's bars and buttons so setAttrView can hand them to UIComNatureInfo.
        initAttrView();
    }

    private void initAttrView()
    {
        UI_ComNatureInfoSetting setContent = window.m_petAttrView.m_attrView;
        mSetting = setContent;
        m_bar_earth = setContent.m_bar_earth;

        m_bar_water = setContent.m_bar_water;

        m_bar_fire = setContent.m_bar_fire;

        m_bar_wind = setContent.m_bar_wind;

        m_btn_earth_l = setContent.m_btn_earth_l;
        m_btn_earth_r = setContent.m_btn_earth_r;

        m_btn_fire_l = setContent.m_btn_fire_l;
        m_btn_fire_r = setContent.m_btn_fire_r;

        m_btn_water_l = setContent.m_btn_water_l;
        m_btn_water_r = setContent.m_btn_water_r;

        m_btn_wind_l = setContent.m_btn_wind_l;
        m_btn_wind_r = setContent.m_btn_wind_r;
    }

    #region 事件方法

    public override void AddListener()
    {
        base.AddListener();
        // Re-runs refreshCostItem when the role's nature attributes change, so the cost follows
        // the latest values; RemoveListener must drop the same handler.
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_NATUREATTRIS, refreshCostItem);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_NATUREATTRIS, refreshCostItem);
    }
    #endregion

    /// <summary>窗口显示[需手动调用]</summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Reset before updateView, so the cost item shows one item until mAttParams exists for a
        // pet.
        m_needCount = 1;
        updateView();
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    private void setAttrView()
    {
        if (m_curPet == null)
        {
            return;
        }
        // Only the four element values come from the pet; dex, str, vit and tgh stay zero.
        BaseAttriParams param = new BaseAttriParams();
        param.dex = 0;
        param.str = 0;
        param.vit = 0;
        param.tgh = 0;
        param.earth = 0;
        param.fire = 0;
        param.water = 0;
        param.wind = 0;
        param.earth = m_curPet.GetAttrValue(ConfigDefinitionVO.earth);
        param.fire = m_curPet.GetAttrValue(ConfigDefinitionVO.fire);
        param.water = m_curPet.GetAttrValue(ConfigDefinitionVO.water);
        param.wind = m_curPet.GetAttrValue(ConfigDefinitionVO.wind);

        // A new editor for each selection replaces the previous pet's values, so edits are not
        // carried across pets.
        mAttParams = new BaseAttributes(param, 20, 10);

        mAttNature = new UIComNatureInfo(m_bar_earth, m_bar_water, m_bar_fire, m_bar_wind, m_btn_earth_l, m_btn_earth_r, m_btn_fire_l, m_btn_fire_r, m_btn_water_l, m_btn_water_r, m_btn_wind_l, m_btn_wind_r, m_txt_nature_point, mAttParams);
        // Passes the config's PrimeAttribute, DeputyProperties and alteration to the editor's
        // click handling.
        mAttNature.AddOnClickCallback(m_config.PrimeAttribute,m_config.DeputyProperties,m_config.alteration);

    }

    /// <summary>
    /// 检查UI显示哪个View
    /// </summary>
    private void updateView()
    {
        bool ishave = checkHasPet();
        // With at least one owned pet the page controller goes to 0 and the editor shows;
        // otherwise it goes to page 1 and the editor is hidden. The list view's controller is set
        // the opposite way.
        window.m_pageType.selectedIndex = ishave ? 0 : 1;
        window.m_petAttrView.m_attrView.visible = ishave;
        window.m_petListView.m_hasPetCtrl.selectedIndex = ishave ? 1 : 0;
        if (ishave)
        {
            updateHasPetView();
        }
        // Runs in both cases, so the race and pet lists are always filled and their first entries
        // selected.
        updateNilPetView();

    }
    /// <summary>
    /// 检查灵宠列表，有没有灵宠开放属性修改（无，显示requreView）
    /// </summary>
    private bool checkHasPet()
    {
        //检查列表是否有任何一个开放列表是存储的，有就刷新
        List<int> listallpets = HotSingleton<ConfigPetChangeMgr>.Ins.GetAllPetIds();
        // Stops at the first owned id; an empty config list yields false.
        for (int i = 0; i < listallpets.Count; i++)
        {
            int id = listallpets[i];
            bool ishavepet = HotSingleton<PetModel>.Ins.hasPetByBaseId(id);
            if (ishavepet)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查UI是否显示（NilPetView）
    /// </summary>
    private void updateNilPetView()
    {
        window.m_petListView.m_raceList.numItems = this.listConfigRaceVo.Count;
        if (listConfigRaceVo.Count > 0)
        {
            // Calling the first cell's onClick makes the list raise onClickItem for that cell, so
            // onClickRaceList selects the first race; this is skipped when the list is empty.
            window.m_petListView.m_raceList.GetChildAt(0).onClick.Call();
        }
    }
    /// <summary>
    /// 检查UI是否显示（HavePetView）
    /// </summary>
    private void updateHasPetView()
    {
        petData = HotSingleton<PetModel>.Ins.getAttrModifyPetListData();
        window.m_petAttrView.m_petList.numItems = petData.Count;
        if (petData.Count > 0)
        {
            // The same simulated click selects the first pet through OnClickPetItem, which sets
            // m_curPet and builds the editor.
            window.m_petAttrView.m_petList.GetChildAt(0).onClick.Call();
        }
    }

    #region 宠物列表
    private void onRaceListRenderer(int index, GObject cell)
    {
        UI_TreeNewItem1 nowItem = cell as UI_TreeNewItem1;
        if (index < listConfigRaceVo.Count)
        {
            int id = listConfigRaceVo[index];
            nowItem.title = HotSingleton<ConfigRaceMgr>.Ins.getRaceName(id);
            // The race id stored here is what onClickRaceList unboxes.
            nowItem.data = id;
        }

    }
    private void onPetListRenderer(int index, GObject cell)
    {
        if (index < nowRacePetList.Count)
        {
            int nowPetId = nowRacePetList[index];
            cell.asButton.title = HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseName(nowPetId);
            cell.data = nowPetId;
        }
    }
    private void onClickRaceList(EventContext obj)
    {
        // The cast relies on onRaceListRenderer having stored an int race id in the item's data.
        int id = (int)((obj.data as UI_TreeNewItem1).data);
        nowRacePetList = HotSingleton<ConfigPetChangeMgr>.Ins.GetOpenPetList(id);
        // A null result leaves the pet list as it was; an empty one clears it without selecting
        // anything.
        if (nowRacePetList != null)
        {
            window.m_petListView.m_petList.numItems = nowRacePetList.Count;
            if (nowRacePetList.Count > 0)
            {
                window.m_petListView.m_petList.GetChildAt(0).onClick.Call();
            }
        }
    }
    private void onClickPetList(EventContext obj)
    {
    }

    #endregion
    private void RenderPetItem(int index, GObject itemObj)
    {
        UI_ComPetRanking item = itemObj as UI_ComPetRanking;
        if (index < petData.Count)
        {
            PetData pet = petData[index];
            item.GetController("showTypeCon").selectedIndex = 1;
            item.m_petName.text = pet.Name;
            // Fills the hp and maxhp template vars from the pet's attribute table; FlushVars
            // applies both at once.
            item.m_hp.SetVar("hp", pet.AttriButes[ConfigDefinitionVO.hp].ToString())
                .SetVar("maxhp", pet.AttriButes[ConfigDefinitionVO.maxHp].ToString())
                .FlushVars();
            item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            item.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            item.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet.EnemyBaseId).petQuality;
            item.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet.EnemyBaseId).icon_pethead);
            item.GetController("isState").selectedIndex = pet.Status;
            item.touchable = true;
            // OnClickPetItem reads the PetData back from this field.
            item.data = pet;
        }
    }
    ///<summary>
    /// 修改属性选择宠物
    /// </summary>
    private void OnClickPetItem(EventContext context)
    {
        UI_ComPetRanking nowItem = context.data as UI_ComPetRanking;
        m_curPet = nowItem.data as PetData;
        updateSelectPetInfo();
    }

    private void updateSelectPetInfo()
    {

        // Must run first, because refreshCostItem and setAttrView both read m_config.
        m_config = HotSingleton<ConfigPetChangeMgr>.Ins.getVO(m_curPet.EnemyBaseId);
        // Runs before setAttrView, so mAttParams here still belongs to the previous pet or is
        // null; in the null case m_needCount keeps its current value.
        refreshCostItem();

        window.m_petAttrView.m_petLv.text = string.Format(
            FGUIUtils.FormatStringByLangID(30037), m_curPet.Transmigration, m_curPet.Level);

        // The first selection creates the animator on the model holder; later selections only swap
        // the skin animation, so a second animator is never added.
        if (model == null)
        {
            model = AddAnimator((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(m_curPet.EnemyBaseId).petSkin, window.m_petAttrView.m_model);
        }
        else
        {
            model.SetAnimation((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(m_curPet.EnemyBaseId).petSkin, true);
        }
        // A Blood value of 2 turns the model highlight on and any other value turns it off, so
        // switching pets also resets it.
        if (m_curPet.Blood == 2)
        {
            model.ChangeHighLight(true);
        }
        else
        {
            model.ChangeHighLight(false);
        }
        setAttrView();
    }
    private void refreshCostItem()
    {
        int count = (int)HotSingleton<BagModel>.Ins.GetBagItemCount(m_config.itemAmount);
        if (mAttParams != null)
        {
            // An edited prime value of 7 against a current 4 gives m_needCount 3; 2 against 5 also
            // gives 3, since only the distance counts.
            int max = mAttParams.GetAttriByType(m_config.PrimeAttribute);
            int now = m_curPet.GetAttrValue(m_config.PrimeAttribute);
            m_needCount = Math.Abs(max - now);
        }
        // Builds a display item for the cost item id, with m_needCount as its amount and the other
        // arguments zero.
        CommonConfigItemData configItem = new CommonConfigItemData().Creation(m_config.itemAmount, 0, m_needCount, 0, 0);
        setItemData(window.m_petAttrView.m_costItem, configItem);
    }
    /// <summary>
    /// 确定修改
    /// </summary>
    public void modifyPetClick()
    {
        // There is nothing to submit until a pet has been selected and its editor built.
        if (mAttParams == null)
            return;
        int earth = mAttParams.GetAttriByType(ConfigDefinitionVO.earth);
        int water = mAttParams.GetAttriByType(ConfigDefinitionVO.water);
        int fire = mAttParams.GetAttriByType(ConfigDefinitionVO.fire);
        int wind = mAttParams.GetAttriByType(ConfigDefinitionVO.wind);
        // The four edited values must total at least 10; for 3, 2, 2 and 2 the sum is 9, so a
        // language tip shows and nothing is sent.
        if (earth + water + fire + wind < 10)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73029);
            return;
        }

        ItemUseParam param = new ItemUseParam();
        param.Earth = earth;
        param.Water = water;
        param.Fire = fire;
        param.Wind = wind;

        // Checks only that at least one stack of the cost item exists, not that it covers
        // m_needCount.
        bool ishavingitemtocost = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(m_config.itemAmount).Count > 0;
        if (ishavingitemtocost)
        {
            // The window closes right after sending, without waiting for the server reply.
            HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetAttrChange(m_curPet.Id,earth,water,fire,wind);
            closeButtonClick();
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70087);
        }
    }

    public void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetAttributeModifyWindow>();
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
