/*
 * Drives the player's role-attribute window in FairyGUI. It shows identity, level, experience,
 * base and derived stats, nature bars, titles and camp. It also lets the player stage free-point
 * allocation, toggle extra attribute sources, pick nature and talent plans, and browse a strategy
 * sub-page. Init wires every widget once, and Show resets the page and asks the server for fresh
 * attribute and point data. Replies come back as EventDispatcher events registered in AddListener,
 * and most of them end in UpdateRoleInfo, which redraws everything. Staged point changes live only
 * in baseAttributes until OnClickOkAddPoint sends them, and each reset starts them again from the
 * attributes snapshot.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using Sirenix.OdinInspector;
using UnityEngine;
using Zero;
using BrinoVex;

// 角色属性界面
public class RoleWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated root component fetched in Init; almost every other method reaches its widgets
    /// through it, so Init must run before any handler or refresh.
    /// </summary>
    private UI_RoleAttributes.UI_RoleWindow window;
    /// <summary>
    /// Animated role model placed in m_cnt_model; UpdateRoleInfo re-applies the player's current
    /// animation id to it after every role update.
    /// </summary>
    private UIModel mRoleModel;
    private HeadButton headButton;
    /// <summary>
    /// Nature bars on the base page, built from the attributes at Init time and refreshed with the
    /// new snapshot in UpdateRoleInfo.
    /// </summary>
    private UINatureInfo mNatureInfo;
    /// <summary>
    /// Holds the staged, not yet confirmed point allocation; GetAttriByType returns the staged
    /// amount per attribute type and TotalPointLeft the unspent remainder. It is reset through
    /// UpdateData with the current Freepoint on Show, on every role update and on cancel.
    /// </summary>
    private BaseAttributes baseAttributes;
    /// <summary>
    /// Snapshot from PlayerModel.GetAttributes, replaced in Show and UpdateRoleInfo; UpdateView and
    /// UpdateAttrisDesc read it without re-fetching.
    /// </summary>
    private AttributesData attributes;
    private UI_RoleAttributes.UI_CntBaseAttris comAttris;
    private UI_RoleAttributes.UI_CntUpgradeAttris mComAttris2;
    /// <summary>
    /// Parameter object handed to baseAttributes on every reset; Init sets all eight fields to zero
    /// and no shown code changes them afterwards.
    /// </summary>
    private BaseAttriParams attriParams;
    /// <summary>
    /// Attribute-source codes sent with ReqRoleAttris: 1 is present when the equipment toggle is on
    /// and 2 when the pet toggle is on. After Show this field refers to the same List instance as
    /// PlayerData.mAttrisTypeList, so the toggle handlers edit the player's own list.
    /// </summary>
    private List<int> mAttrisTypes = new List<int>();
    private UI_RoleAttributes.UI_ComAddAttris m_cnt_attri_select;
    /// <summary>
    /// Region id mapped to the attribute entries displayed in that region's cell of m_list_upgrade;
    /// rebuilt from scratch by UpdateAttrisDesc.
    /// </summary>
    private Dictionary<int, List<AttrTranslationInfo>> mAttrisDesc;
    /// <summary>
    /// Region ids of mAttrisDesc sorted ascending; an item index in m_list_upgrade is an index into
    /// this list.
    /// </summary>
    private List<int> mAttrisDescKeys;
    public override string name => "RoleWindow";

    public override string Package => "UI_RoleAttributes";
    /// <summary>
    /// Extra FairyGUI packages this window depends on besides Package; a new list is built on every
    /// read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var package = new List<string>();
            package.Add("UI_Common");
            package.Add("UI_Public");
            return package;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    /// <summary>
    /// Repeat interval handed to every LongPressAdd call in Init, so holding a plus or minus arrow
    /// keeps firing the same handler the click uses.
    /// </summary>
    private float longPressInterval = 0.06f;
    /// <summary>
    /// One-time setup, with an order that matters. The window is fetched first, comAttris is set
    /// before its buttons and page lists are wired, and baseAttributes is built before the
    /// long-press handlers that call it. InitAttrisStrategy runs last because it assigns
    /// m_cnt_attri_select, which RefreshAttrisStrategy needs.
    /// </summary>
    public override void Init()
    {
        AddBlackView();

        window = getUiWindow<UI_RoleAttributes.UI_RoleWindow>();
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));

        mRoleModel = AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(), window.m_cnt_model);

        window.m_btn_attr_show.onClick.Add(openHelp);
        window.m_btn_attr_statery.onClick.Add(OnClickStrategy);
        window.m_btn_fetters.onClick.Add(OnClickFetters);
        window.m_btn_jiezhi.onClick.Add(OnClickJiezhi);
        window.m_practiceButton.onClick.Add(OnClickPractice);
        window.m_btn_point_add.onClick.Add(OnClickAddPoint);
        window.m_btn_title.onClick.Add(OnClickTitle);
        window.m_btn_auto_add.onClick.Add(OnClickAutoPoint);
        window.m_btn_cancel_add.onClick.Add(OnClickCacelAdd);
        window.m_btn_ok.onClick.Add(OnClickOkAddPoint);
        window.m_campBtn.onClick.Add(ChangeCamp);
        // Each arrow gets a normal click here and a long-press repeat below that calls the same
        // handler, so one tap and one step of a hold both move a single point.
        window.m_btn_dex_l.onClick.Add(OnClickDexL);
        window.m_btn_dex_r.onClick.Add(OnClickDexR);
        window.m_btn_str_l.onClick.Add(OnClickStrL);
        window.m_btn_str_r.onClick.Add(OnClickStrR);
        window.m_btn_tgh_l.onClick.Add(OnClickTghL);
        window.m_btn_tgh_r.onClick.Add(OnClickTghR);
        window.m_btn_vit_l.onClick.Add(OnClickVitL);
        window.m_btn_vit_r.onClick.Add(OnClickVitR);
        window.m_btn_copy.onClick.Add(OnClickCopy);
        window.m_btn_center.onClick.Add(OnClickCenter);
        // Reads the nature bars straight from window.m_cnt_base because comAttris is only assigned
        // a few lines later.
        mNatureInfo = new UINatureInfo(window.m_cnt_base.m_cnt_nature, HotSingleton<PlayerModel>.Ins.GetAttributes());

        window.m_btn_look.onClick.Add(OnClickLook);
        window.m_btn_add_clan.onClick.Add(OnClickAddClan);
        window.m_btn_change_name.onClick.Add(OnClickChangeName);

        comAttris = window.m_cnt_base;
        comAttris.m_btn_alterNature.onClick.Add(OnClickAlterNature);
        comAttris.m_btn_alterHp.onClick.Add(OnClickAlterHp);
        comAttris.m_btn_equit.onClick.Add(OnClickEquit);
        comAttris.m_btn_pet.onClick.Add(OnClickPet);
        comAttris.m_btn_add_point.onClick.Add(OnClickAddPoint);

        mComAttris2 = window.m_cnt_upgrade;
        attriParams = new BaseAttriParams();
        attriParams.dex = 0;
        attriParams.str = 0;
        attriParams.vit = 0;
        attriParams.tgh = 0;
        attriParams.earth = 0;
        attriParams.fire = 0;
        attriParams.water = 0;
        attriParams.wind = 0;
        // The staging object starts with the free points the player has right now; Show and
        // UpdateRoleInfo reset it again with newer values.
        baseAttributes = new BaseAttributes(attriParams, HotSingleton<PlayerModel>.Ins.GetAttributes().Freepoint, ConfigAllControlVO.birth_natural);

        LongPressAdd(window.m_btn_dex_l, false, longPressInterval, 1f, OnClickDexL);
        LongPressAdd(window.m_btn_dex_r, false, longPressInterval, 1f, OnClickDexR);
        LongPressAdd(window.m_btn_str_l, false, longPressInterval, 1f, OnClickStrL);
        LongPressAdd(window.m_btn_str_r, false, longPressInterval, 1f, OnClickStrR);
        LongPressAdd(window.m_btn_tgh_l, false, longPressInterval, 1f, OnClickTghL);
        LongPressAdd(window.m_btn_tgh_r, false, longPressInterval, 1f, OnClickTghR);
        LongPressAdd(window.m_btn_vit_l, false, longPressInterval, 1f, OnClickVitL);
        LongPressAdd(window.m_btn_vit_r, false, longPressInterval, 1f, OnClickVitR);

        // Both base lists and the extra-attribute list share onClickDesc, which takes the clicked
        // item's text as the help id.
        comAttris.m_cnt_baseAtrris.m_list_desc1.onClickItem.Add(onClickDesc);
        comAttris.m_cnt_baseAtrris.m_list_desc2.onClickItem.Add(onClickDesc);

        comAttris.m_cnt_extraAttris.m_list_desc.onClickItem.Add(onClickDesc);

        // The renderer must be set before numItems is assigned in UpdateAttrisDesc, because
        // assigning numItems is what runs the renderer.
        mComAttris2.m_list_upgrade.itemRenderer = RenderAttrisDesc;

        InitResource(window.m_cnt_resource);

        initRedDots();
        initNaturePages();
        initTalentPages();
        InitAttrisStrategy();
    }

    private void initRedDots()
    {
        RegisterRedDot(1003, window.m_btn_look.GetChild("redDot"));
    }

    /// <summary>
    /// Both role-update events go to UpdateRoleInfo; every registration here has a matching removal
    /// with the same delegate in RemoveListener, and any new one needs the same pairing.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, UpdateRoleInfo);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEATTRIS, UpdateRoleInfo);
        EventDispatcher.AddEventListener(EventID.Role_TitleUpdate, UpdateTitleShow);
        EventDispatcher.AddEventListener<ProtoVO.AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateCampShow);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshRedPoint);
        EventDispatcher.AddEventListener(EventID.Role_Nature_Point_Strategy_Info, RefreshAttrisStrategy);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, UpdateRoleInfo);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEATTRIS, UpdateRoleInfo);
        EventDispatcher.RemoveEventListener(EventID.Role_TitleUpdate, UpdateTitleShow);
        EventDispatcher.RemoveEventListener<ProtoVO.AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateCampShow);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshRedPoint);
        EventDispatcher.RemoveEventListener(EventID.Role_Nature_Point_Strategy_Info, RefreshAttrisStrategy);

        base.RemoveListener();
    }

    /// <summary>
    /// Each Show returns to the base page and sets SwitchAtrris back to 0 before asking for data.
    /// The server replies later and arrives through the events from AddListener.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);

        window.m_ctrl_attri_select.selectedIndex = 0;
        HotSingleton<PlayerModel>.Ins.SwitchAtrris = 0;
        // Shares the player's list instead of copying it, so the equip and pet toggles below
        // change PlayerData.mAttrisTypeList as well.
        mAttrisTypes = HotSingleton<PlayerModel>.Ins.PlayerData.mAttrisTypeList;
        HotSingleton<ProxyMgr>.Ins.thingProxy.ReqRoleAttris(mAttrisTypes);
        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqPointInfo();

        // attributes must be assigned before UpdateBtnState below, because that call reaches
        // UpdateView, which dereferences attributes.
        attributes = HotSingleton<PlayerModel>.Ins.GetAttributes();
        if (baseAttributes != null)
        {
            baseAttributes.UpdateData(attriParams, attributes.Freepoint, ConfigAllControlVO.birth_natural);
        }

        // 还未飞升并且100级前练功按钮置灰
        if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration <= 0 && HotSingleton<PlayerModel>.Ins.PlayerData.Level < 100)
        {
            window.m_practiceButton.grayed = true;
        }
        else
        {
            window.m_practiceButton.grayed = false;
        }
        UpdateBtnState();
        UpdateTitleShow();
        // Passes the cached chief info, which may be null; UpdateCampShow then hides the camp
        // button.
        UpdateCampShow(HotSingleton<ChiefModel>.Ins.ackChiefMyInfo);
        EventID.ROLE_MAINCITY_UI.gameEventNotifyAll(MainCityUpdateUIEventType.HIDE_ROLE_INFO_TIPS);
        refreshRedPoint();
        OnIosJudge();
    }
    /// <summary>
    /// When IsIosJudge is true, hides the look, title, user-center and copy buttons; nothing shown
    /// in this window turns them back on.
    /// </summary>
    public override void OnIosJudge()
    {
        base.OnIosJudge();
        if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
            return;

        window.m_btn_look.visible = false;
        window.m_btn_title.visible = false;
        window.m_btn_center.visible = false;
        window.m_btn_copy.visible = false;
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Re-run on every BagList_Update; the base page's red point follows whatever
    /// CheckHasHpAndMpPoolItem reports at that moment.
    /// </summary>
    private void refreshRedPoint()
    {
        comAttris.m_redpoint.visible = HotSingleton<BagModel>.Ins.CheckHasHpAndMpPoolItem();
    }

    private void OnClickAlterNature()
    {
        Singleton<WindowManager>.Instance.Open<RoleNatureWindow>();
    }

    private void OnClickAlterHp()
    {
        Singleton<WindowManager>.Instance.Open<HpMpPoolWindow>();
    }

    /// <summary>
    /// The toggle's selected state decides whether code 1 is in the list. RemoveAll runs first so
    /// repeated clicks never leave duplicates: [1,2] turned off gives [2], and turned back on gives
    /// [2,1]. The full list is then re-requested.
    /// </summary>
    private void OnClickEquit()
    {
        int isEquit = comAttris.m_btn_equit.selected ? 1 : 0;
        mAttrisTypes.RemoveAll(x => x == 1);
        if (isEquit == 1)
        {
            mAttrisTypes.Add(1);
        }

        HotSingleton<ProxyMgr>.Ins.thingProxy.ReqRoleAttris(mAttrisTypes);
    }

    /// <summary>
    /// Same pattern as the equipment toggle with code 2: [2] turned off gives [], and turned back
    /// on gives [2].
    /// </summary>
    private void OnClickPet()
    {
        int isPet = comAttris.m_btn_pet.selected ? 2 : 0;
        mAttrisTypes.RemoveAll(x => x == 2);
        if (isPet == 2)
        {
            mAttrisTypes.Add(2);
        }

        HotSingleton<ProxyMgr>.Ins.thingProxy.ReqRoleAttris(mAttrisTypes);
    }

    /// <summary>
    /// Sends the staged amounts for the four base stats; note that the request takes them in vit,
    /// str, tgh, dex order. The staging is not cleared here, only when the resulting role update
    /// reaches UpdateRoleInfo.
    /// </summary>
    private void OnClickOkAddPoint()
    {
        int vitAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        int strAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        int dexAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        int tghAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);
        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAddPoint(vitAdd, strAdd, tghAdd, dexAdd);
        UpdateBtnState();
    }

    /// <summary>
    /// Ignored while the window is not open. Otherwise it re-reads the attribute snapshot and
    /// resets staging to zero additions with the new Freepoint before any redraw. It then refreshes
    /// the model, nature bars, stats, the region list and both plan pages, so every view reflects
    /// the same snapshot.
    /// </summary>
    private void UpdateRoleInfo()
    {
        if (!isOpen)
        {
            return;
        }
        attributes = HotSingleton<PlayerModel>.Ins.GetAttributes();
        if (baseAttributes != null)
        {
            baseAttributes.UpdateData(attriParams, attributes.Freepoint, ConfigAllControlVO.birth_natural);
        }
        UpdateBtnState();
        if (mRoleModel != null)
        {
            mRoleModel.SetAnimation((uint)ThingMgr.gRole.getPlayerAnimationId(), true);
        }

        if (headButton != null)
        {
            headButton.Update(HotSingleton<PlayerModel>.Ins.PlayerData);
        }

        if (mNatureInfo != null)
        {
            mNatureInfo.UpdateBar(attributes);
        }

        UpdateView();
        UpdateAttrisDesc();
        refreshUpPage();
        refreshDownPage();
    }

    /// <summary>
    /// Both branches put m_ctrl_btn_show at index 1 and hide both buttons first. The point button
    /// can reappear only when SwitchAtrris is not 1, free points are non-zero and TotalLevel
    /// exceeds OpenAutoAddPoint. The strategy button reappears in either branch once Transmigration
    /// is at least 1.
    /// </summary>
    private void UpdateBtnState()
    {
        // 非加点页面
        if (HotSingleton<PlayerModel>.Ins.SwitchAtrris == 1 || HotSingleton<PlayerModel>.Ins.GetAttributes().Freepoint == 0)
        {
            window.m_ctrl_btn_show.selectedIndex = 1;
            window.m_btn_attr_statery.visible = false;
            window.m_btn_point_add.visible = false;
            if (HotSingleton<PlayerModel>.Ins.PlayerData.Level >= 0 && HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration >= 1) {
                window.m_btn_attr_statery.visible = true;
            }
        }
        else
        {
            window.m_ctrl_btn_show.selectedIndex = 1;
            window.m_btn_attr_statery.visible = false;
            window.m_btn_point_add.visible = false;
            if(HotSingleton<PlayerModel>.Ins.PlayerData.TotalLevel > ConfigAllControlVO.OpenAutoAddPoint)
            {
                window.m_btn_point_add.visible = true;
            }
            if (HotSingleton<PlayerModel>.Ins.PlayerData.Level >= 0 && HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration >= 1)
            {
                window.m_btn_attr_statery.visible = true;
            }
        }
        // Re-syncs both toggles from the player's list so their look matches what the last request
        // included.
        comAttris.m_btn_equit.selected = HotSingleton<PlayerModel>.Ins.PlayerData.mAttrisTypeList.Contains(1);
        comAttris.m_btn_pet.selected = HotSingleton<PlayerModel>.Ins.PlayerData.mAttrisTypeList.Contains(2);
        UpdateView();
    }

    // 增加魅力等级
    private void OnClickCharm()
    {

        // addCharm[0] is looked up as an item config only for its icon, and addCharm[1] goes to
        // the confirm window. After confirming, attributes are re-requested on a 0.5 second
        // one-shot timer instead of straight after ReqAddCharm.
        ConfigItemVO charmVo = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigAllControlVO.addCharm[0]);
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(101000, () =>
        {
            HotSingleton<ProxyMgr>.Ins.mainProxy.ReqAddCharm();
            HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.5f, (timer) =>
            {
                //刷新角色属性
                HotSingleton<ProxyMgr>.Ins.thingProxy.ReqRoleAttris(HotSingleton<PlayerModel>.Ins.PlayerData.mAttrisTypeList);
            });
        }, null, ConfigAllControlVO.addCharm[1], charmVo.icon);
    }

    private void OnChangeNameClickOk()
    {
    }

    private void OnClickAutoPoint()
    {
        Singleton<WindowManager>.Instance.Open<AutoPointWindow>();
    }


    /// <summary>
    /// Throws away staged points by resetting staging to zero additions with the server's current
    /// Freepoint, then redraws.
    /// </summary>
    private void OnClickCacelAdd()
    {
        if (baseAttributes != null)
        {
            baseAttributes.UpdateData(attriParams, HotSingleton<PlayerModel>.Ins.GetAttributes().Freepoint, ConfigAllControlVO.birth_natural);
        }
        UpdateBtnState();
    }

    private void OnClickAddPoint()
    {
        //增加属性
        Singleton<WindowManager>.Instance.Open<AddPointWindow>();
    }

    private void OnClickTitle()
    {
        //称谓窗口
        Singleton<WindowManager>.Instance.Open<TitleWindow>();
    }

    /// <summary>
    /// The grayed flag set in Show doubles as the gate: a grayed button only shows a tip and sends
    /// nothing.
    /// </summary>
    private void OnClickPractice()
    {
        if (window.m_practiceButton.grayed)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71347);
            return;
        }
        //请求小游戏界面
        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqPracticePage();
        // The red dot with id 1002 is cleared locally once the practice page is requested.
        HotSingleton<RedDotManager>.Ins.SetRedDotValue(1002,false);
    }

    private void OnClickJiezhi()
    {
    }

    private void OnClickFetters()
    {
    }

    // 属性方案
    private void OnClickStrategy()
    {
        // Blocked during battle. Otherwise it switches to strategy sub-page index 1 and fills it
        // at once from cached strategies; the ReqPointInfo reply later raises
        // Role_Nature_Point_Strategy_Info and fills it again.
        if (HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73033);
            return;
        }
        window.m_ctrl_attri_select.selectedIndex = 1;
        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqPointInfo();
        RefreshAttrisStrategy();
    }

    private void OnClickAddClan()
    {
        //改为查询不能主动加入了
        if (HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId == 0)
        {
            // FamilyId 0 means no family, so the full family list is requested; any other value
            // asks for the player's own family.
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqAllFamilyList();
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqMyFamilyInfo();
        }
    }

    private void OnClickChangeName()
    {
        Singleton<WindowManager>.Instance.Open<ChangeNameWindow>();
    }

    private void OnClickLook()
    {
        Singleton<WindowManager>.Instance.Open<DecorateWindow>();
    }

    // 防沉迷早有冲突
    private void OnClickSetting()
    {
        Singleton<WindowManager>.Instance.Close<RoleWindow>();
        Singleton<WindowManager>.Instance.Open<DecorateWindow>();
    }

    /// <summary>
    /// Each of the eight arrow handlers passes -1 or +1 with one attribute type to HandleRedPoint
    /// and then redraws, so the numbers, free-point count and minus-arrow visibility follow every
    /// step.
    /// </summary>
    private void OnClickDexL(EventContext context)
    {
        baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.dex);
        UpdateView();
    }

    private void OnClickDexR(EventContext context)
    {
        baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.dex);
        UpdateView();
    }

    private void OnClickStrL(EventContext context)
    {
        baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.str);
        UpdateView();
    }

    private void OnClickStrR(EventContext context)
    {
        baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.str);
        UpdateView();
    }

    private void OnClickTghL(EventContext context)
    {
        baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.tgh);
        UpdateView();
    }

    private void OnClickTghR(EventContext context)
    {
        baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.tgh);
        UpdateView();
    }

    private void OnClickVitL(EventContext context)
    {
        baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.vit);
        UpdateView();
    }

    private void OnClickVitR(EventContext context)
    {
        baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.vit);
        UpdateView();
    }

    private void OnClickCopy(EventContext context)
    {
        // The format string from language id 74034 receives ServerName, RoleName, FamilyName and
        // RoleId as arguments 0 to 3, and the result is put on the system clipboard.
        string copyStr = string.Format(FGUIUtils.GetStringByLangID(74034), HotSingleton<PlayerModel>.Ins.PlayerData.ServerName, HotSingleton<PlayerModel>.Ins.PlayerData.RoleName, HotSingleton<PlayerModel>.Ins.PlayerData.FamilyName, HotSingleton<PlayerModel>.Ins.PlayerData.RoleId);
        GUIUtility.systemCopyBuffer = copyStr;
    }
    private void OnClickCenter(EventContext context)
    {
        // Delegates to the SDK extension function with an empty argument string.
        HotSingleton<SDKManager>.Ins.ExtFunc(ExtFuncType.OverSeaOpenUserCenterSend, "");
    }

    /// <summary>
    /// Redraws all base-page text from PlayerData, the attribute snapshot and staging. It returns
    /// early until both baseAttributes and mComAttris2 exist. Staged additions are shown only in
    /// state 2; any other state shows the server values alone.
    /// </summary>
    private void UpdateView()
    {
        if (baseAttributes == null || mComAttris2 == null)
        {
            return;
        }

        window.m_txt_clan_name.text = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyName;
        window.m_txt_name.text = HotSingleton<PlayerModel>.Ins.PlayerData.RoleName;
        window.m_txt_id.text = HotSingleton<PlayerModel>.Ins.PlayerData.RoleId.ToString();
        window.m_btn_add_clan.grayed = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId <= 0;

        RoleData info = HotSingleton<PlayerModel>.Ins.PlayerData;
        ConfigExpVO configExp = HotSingleton<ConfigExpMgr>.Ins.getVO(info.Level);
        // The chained assignment writes the same colored level string to both pages.
        mComAttris2.m_txt_level.text = comAttris.m_txt_level.text = FGUIUtils.GetColorLevelStr(info.Level, info.Transmigration);
        // With no experience config for the level, max is 0 and both bars show, for example,
        // "1200/0".
        int max = configExp == null ? 0 : configExp.exp;
        FGUIUtils.UpdateBar(comAttris.m_bar_exp, info.Exp, max, string.Format("{0}/{1}", info.Exp, max));
        FGUIUtils.UpdateBar(mComAttris2.m_bar_exp, info.Exp, max, string.Format("{0}/{1}", info.Exp, max));
        // state follows m_ctrl_btn_show only while SwitchAtrris is 0; any other switch value
        // forces 0, which hides staged values.
        int state = HotSingleton<PlayerModel>.Ins.SwitchAtrris == 0 ? window.m_ctrl_btn_show.selectedIndex : 0;

        // In state 2 the count shown is what staging has left, otherwise the server's Freepoint.
        int freePoint = state == 2 ? baseAttributes.TotalPointLeft : HotSingleton<PlayerModel>.Ins.GetAttributes().Freepoint;

        //增加的属性值显示
        int vitAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        int strAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        int dexAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        int tghAdd = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);

        // In state 2 a positive staged amount is appended: Vit 50 with 3 staged shows "50+3", and
        // 0 staged shows "50".
        string vit = state == 2 ? attributes.Vit + (vitAdd > 0 ? "+" + vitAdd : "") : attributes.Vit.ToString();
        string str = state == 2 ? attributes.Str + (strAdd > 0 ? "+" + strAdd : "") : attributes.Str.ToString();
        string dex = state == 2 ? attributes.Dex + (dexAdd > 0 ? "+" + dexAdd : "") : attributes.Dex.ToString();
        string tgh = state == 2 ? attributes.Tgh + (tghAdd > 0 ? "+" + tghAdd : "") : attributes.Tgh.ToString();
        comAttris.m_txt_point.text = freePoint.ToString();
        comAttris.m_cnt_baseAtrris.m_txt_dex.title = dex.ToString();
        comAttris.m_cnt_baseAtrris.m_txt_str.title = str.ToString();
        comAttris.m_cnt_baseAtrris.m_txt_tgh.title = tgh.ToString();
        comAttris.m_cnt_baseAtrris.m_txt_vit.title = vit.ToString();

        // The Utils formulas turn the four staged amounts into derived additions, appended to HP,
        // defence, speed and attack the same way.
        int hpAdd = Utils.GetHp(vitAdd, strAdd, tghAdd, dexAdd);
        int defAdd = Utils.GetDef(vitAdd, strAdd, tghAdd, dexAdd);
        int attackAdd = Utils.GetAttack(vitAdd, strAdd, tghAdd, dexAdd);
        int quickAdd = Utils.GetQuick(vitAdd, strAdd, tghAdd, dexAdd);

        string maxHpStr = attributes.MaxHp.ToString();
        string hp = state == 2 ? maxHpStr + (hpAdd > 0 ? "+" + hpAdd : "") : maxHpStr;
        string def = state == 2 ? attributes.Def + (defAdd > 0 ? "+" + defAdd : "") : attributes.Def.ToString();
        string quick = state == 2 ? attributes.Quick + (quickAdd > 0 ? "+" + quickAdd : "") : attributes.Quick.ToString();
        string attack = state == 2 ? attributes.Attack + (attackAdd > 0 ? "+" + attackAdd : "") : attributes.Attack.ToString();
        comAttris.m_cnt_baseAtrris.m_txt_hp.title = hp;
        comAttris.m_cnt_baseAtrris.m_txt_def.title = def;
        comAttris.m_cnt_baseAtrris.m_txt_quick.title = quick;
        comAttris.m_cnt_baseAtrris.m_txt_attack.title = attack;

        // 获得战斗宠物加血数据
        PetData pet = HotSingleton<PetModel>.Ins.getBattlePet();
        int petAttri = pet == null ? 0 : pet.GetAttrValue(ConfigDefinitionVO.maxHp);

        // 更新上方主属性显示
        FGUIUtils.UpdateBar(comAttris.m_bar_hp, attributes.Hp, attributes.MaxHp, attributes.Hp.ToString() + "/" + attributes.MaxHp.ToString());
        FGUIUtils.UpdateBar(comAttris.m_bar_mp, attributes.Mp, attributes.MaxMp, attributes.Mp.ToString() + "/" + attributes.MaxMp.ToString());
        AttributesData attri = HotSingleton<PlayerModel>.Ins.GetAttributes();
        if (attri != null)
        {
            //更新下方附加属性显示
            comAttris.m_cnt_extraAttris.m_txt_attack_ext.title = attri.AttackSpeed.ToString();
            comAttris.m_cnt_extraAttris.m_txt_hp_lose.title = attri.LossBloodration.ToString() + "%";
            comAttris.m_cnt_extraAttris.m_txt_pharmacy_ext.title = attri.ItemSpeed.ToString();
            comAttris.m_cnt_extraAttris.m_txt_sprite_ext.title = attri.MagicSpeed.ToString();
        }

        UpdatePointBtnState();
        // The add-point red point follows the server's Freepoint, not what staging has left.
        comAttris.m_btn_add_point.GetChild("redPoint").visible = HotSingleton<PlayerModel>.Ins.GetAttributes().Freepoint > 0;
    }

    //属性按钮状态
    private void UpdatePointBtnState()
    {
        // Only the minus arrows change: each is visible only while its attribute has a positive
        // staged amount, so the player cannot step below what the server already holds. The plus
        // arrows are left as they are.
        if (window == null || baseAttributes == null)
            return;
        window.m_btn_dex_l.visible = false;
        window.m_btn_str_l.visible = false;
        window.m_btn_vit_l.visible = false;
        window.m_btn_tgh_l.visible = false;

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.dex) > 0)
        {
            window.m_btn_dex_l.visible = true;
        }
        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.str) > 0)
        {
            window.m_btn_str_l.visible = true;
        }
        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.vit) > 0)
        {
            window.m_btn_vit_l.visible = true;
        }
        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh) > 0)
        {
            window.m_btn_tgh_l.visible = true;
        }

    }

    /// <summary>
    /// Background index 0 is applied first. With no worn title, the icon is turned off and the text
    /// cleared. A configured image switches to icon mode; otherwise the text form uses the
    /// configured background, and titleType 1 formats the name with the family name. If the config
    /// lookup returns null, only the background reset happens.
    /// </summary>
    private void UpdateTitleShow()
    {
        window.m_RoleTitleCom.m_ctrl_bg.selectedIndex = 0;
        if (HotSingleton<PlayerModel>.Ins.wearLook != 0)
        {
            var titleCfg = HotSingleton<ConfigTitleMgr>.Ins.getVO(HotSingleton<PlayerModel>.Ins.wearLook);
            if (titleCfg != null)
            {
                if (titleCfg.titleIMage != "")
                {
                    window.m_RoleTitleCom.m_isShowIcon.selectedIndex = 1;
                    window.m_RoleTitleCom.icon = FGUIUtils.GetLoaderUrl("UI_Components", titleCfg.titleIMage);
                }
                else
                {
                    window.m_RoleTitleCom.m_isShowIcon.selectedIndex = 0;
                    window.m_RoleTitleCom.m_ctrl_bg.selectedIndex = titleCfg.bg;
                    if (titleCfg.titleType == 1)
                    {
                        window.m_RoleTitleCom.title = FGUIUtils.FormatStringByLangID(titleCfg.titleName, HotSingleton<PlayerModel>.Ins.PlayerData.FamilyName);
                    } else{
                        window.m_RoleTitleCom.title = FGUIUtils.GetStringByLangID(titleCfg.titleName);
                    }
                }
            }
        }
        else
        {
            window.m_RoleTitleCom.m_isShowIcon.selectedIndex = 0;
            window.m_RoleTitleCom.title = "";
        }
    }

    /// <summary>
    /// ChiefId is 1-based while the controller index is 0-based: ChiefId 2 selects index 1, and
    /// null or 0 hides the button.
    /// </summary>
    private void UpdateCampShow(ProtoVO.AckChiefMyInfo obj)
    {
        var ackChiefMyInfo = obj;
        if (ackChiefMyInfo == null || ackChiefMyInfo.ChiefId == 0)
        {
            window.m_campBtn.visible = false;
        }
        else
        {
            window.m_campBtn.visible = true;
            window.m_campBtn.GetController("campCtr").selectedIndex = ackChiefMyInfo.ChiefId - 1;
        }
    }

    private void ChangeCamp()
    {
        // Refused with a word tip during battle or when the cached chief Status is 2; otherwise
        // the selection window opens with argument 1.
        if (HotSingleton<SettingModel>.Ins.returnIsBattle() || HotSingleton<ChiefModel>.Ins.ackChiefMyInfo.Status == 2)
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(60109), TipsViewType.WordTips);
            return;
        }
        Singleton<WindowManager>.Instance.Open<SelectEmiratesSupremacyWindow>(1);
    }

    private void openHelp()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(1, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /// <summary>
    /// context.data is the clicked item. TryParse leaves desc at 0 on text that is not a number, so
    /// "1205" opens help 1205 and "abc" opens help 0.
    /// </summary>
    private void onClickDesc(EventContext context)
    {
        GButton btn = context.data as GButton;
        int desc = 0;
        int.TryParse(btn.text, out desc);
        Log.Zero2("++++++++desc id = ", desc);
        HotSingleton<TipsMgr>.Ins.OpenPopup(desc, PopupViewType.HelpTips, TipsType.RoleItem);
    }

    private void initNaturePages()
    {
        // The renderer is set before refreshUpPage assigns numItems, because assigning numItems is
        // what runs it.
        comAttris.m_upPage.itemRenderer = naturePlanBtnRender;
        refreshUpPage();
    }

    private void initTalentPages()
    {
        comAttris.m_downPage.itemRenderer = talentPlanBtnRender;
        refreshDownPage();
    }

    private void refreshUpPage()
    {
        // Item count comes from the config plan list, and the renderer indexes that same list by
        // position.
        var planList = HotSingleton<ConfigAttributePointMgr>.Ins.GetAllNaturePlan();
        comAttris.m_upPage.numItems = planList.Count;
    }

    private void refreshDownPage()
    {
        var planList = HotSingleton<ConfigAttributePointMgr>.Ins.GetAllAttributePlan();
        comAttris.m_downPage.numItems = planList.Count;
    }

    /// <summary>
    /// FairyGUI reuses list items, so each render clears old click handlers before adding new ones;
    /// otherwise a recycled button would still fire for the plan it showed before. The plan object
    /// is stored in btn.data for onNatureSelect and captured in the rename lambda.
    /// </summary>
    private void naturePlanBtnRender(int index, GObject item)
    {
        UI_RoleAttributes.UI_BtnAddAttri btn = item as UI_RoleAttributes.UI_BtnAddAttri;
        var cfg = HotSingleton<ConfigAttributePointMgr>.Ins.GetAllNaturePlan()[index];
        var data = HotSingleton<PlayerModel>.Ins.PlayerData.GetPlanById(cfg.ID);
        btn.data = data;
        refreshNatureBtn(btn, data);

        btn.m_btn_change_name.onClick.Clear();
        btn.m_btn_change_name.onClick.Add((@event) => onChangeNameClick(@event, data));
        btn.onClick.Clear();
        btn.onClick.Add(() => onNatureSelect(btn));
    }

    private void talentPlanBtnRender(int index, GObject item)
    {
        UI_RoleAttributes.UI_BtnAddAttri btn = item as UI_RoleAttributes.UI_BtnAddAttri;
        var cfg = HotSingleton<ConfigAttributePointMgr>.Ins.GetAllAttributePlan()[index];
        var data = HotSingleton<PlayerModel>.Ins.PlayerData.GetPlanById(cfg.ID);
        btn.data = data;
        refreshTalentBtn(btn, data);

        btn.m_btn_change_name.onClick.Clear();
        btn.m_btn_change_name.onClick.Add((@event) => onChangeNameClick(@event, data));
        btn.onClick.Clear();
        btn.onClick.Add(() => onTalentSelect(btn));
    }

    /// <summary>
    /// StopPropagation keeps the rename click inside the plan button from also reaching the outer
    /// button's select handler.
    /// </summary>
    private void onChangeNameClick(EventContext context, BaseAttrPlan data)
    {
        context.StopPropagation();
        Singleton<WindowManager>.Instance.Open<ChangePlanNameWindow>(data);
    }

    /// <summary>
    /// Lock controller 1 means locked. The use and button controllers are 1 only for the player's
    /// current nature plan, so exactly the active one is highlighted.
    /// </summary>
    private void refreshNatureBtn(UI_RoleAttributes.UI_BtnAddAttri btn, BaseAttrPlan data)
    {
        btn.title = data.Name;
        btn.m_ctrl_lock.selectedIndex = data.UnLock ? 0 : 1;
        btn.m_ctrl_use.selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.CurrentNaturePlan == data.Id ? 1 : 0;
        btn.GetController("button").selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.CurrentNaturePlan == data.Id ? 1 : 0;
    }

    private void refreshTalentBtn(UI_RoleAttributes.UI_BtnAddAttri btn, BaseAttrPlan data)
    {
        btn.title = data.Name;
        btn.m_ctrl_lock.selectedIndex = data.UnLock ? 0 : 1;
        btn.m_ctrl_use.selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.CurrentTalentPlan == data.Id ? 1 : 0;
        btn.GetController("button").selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.CurrentTalentPlan == data.Id ? 1 : 0;
    }

    /// <summary>
    /// Nothing happens for the active plan, or for an unlocked plan without a change cost. An
    /// unlocked plan with a cost asks for confirmation and, if CheckChangeEnough passes, sends
    /// ReqSxPoint with operation 2. A locked plan shows the level tip for LowLevel, opens
    /// RoleNatureWindow for the three states below, and does nothing for any other state.
    /// </summary>
    private void onNatureSelect(UI_RoleAttributes.UI_BtnAddAttri btn)
    {
        BaseAttrPlan data = btn.data as BaseAttrPlan;
        if (data.Id != HotSingleton<PlayerModel>.Ins.PlayerData.CurrentNaturePlan)
        {
            if (data.UnLock)
            {
                if (data.HasChangeCost)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180023, () =>
                    {
                        if (data.CheckChangeEnough())
                        {
                            HotSingleton<ProxyMgr>.Ins.loginProxy.ReqSxPoint(data.Id, 2, 0, 0, 0, 0);
                        }
                        else
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70007);
                        }
                    }, null,
                    FGUIUtils.GetItemIconId(data.Config.change[0]),
                    data.Config.change[1]);
                }
            }
            else
            {
                switch (data.CheckUnlockCondition())
                {
                    case BaseAttrPlan.PlanLockState.LowLevel:
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(20726, data.Config.needLevel);
                        break;
                    case BaseAttrPlan.PlanLockState.NeedItem:
                    case BaseAttrPlan.PlanLockState.CouldUnlock:
                    // A nature plan that could be unlocked reports NeedAssign: its elements are set there.
                    case BaseAttrPlan.PlanLockState.NeedAssign:
                        Singleton<WindowManager>.Instance.Open<RoleNatureWindow>(data.Id);
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Same outline as nature selection, but uses ReqAdPoint. For a locked plan, CouldUnlock and
    /// NeedItem both open the unlock confirmation priced from needMoney, yet only CouldUnlock sends
    /// operation 1; NeedItem shows tip 70007 after confirming. Every other locked state shows the
    /// level tip.
    /// </summary>
    private void onTalentSelect(UI_RoleAttributes.UI_BtnAddAttri btn)
    {
        BaseAttrPlan data = btn.data as BaseAttrPlan;
        if (data.Id != HotSingleton<PlayerModel>.Ins.PlayerData.CurrentTalentPlan)
        {
            if (data.UnLock)
            {
                if (data.HasChangeCost)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180021, () =>
                    {
                        if (data.CheckChangeEnough())
                        {
                            HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAdPoint(data.Id, 2);
                        }
                        else
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70007);
                        }
                    }, null,
                    FGUIUtils.GetItemIconId(data.Config.change[0]),
                    data.Config.change[1]);
                }
            }
            else
            {
                // The unlock state is read once, before the dialog opens, so the confirm callback
                // acts on the state at click time.
                var state = data.CheckUnlockCondition();
                if (state == BaseAttrPlan.PlanLockState.CouldUnlock || state == BaseAttrPlan.PlanLockState.NeedItem)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180020, () =>
                    {
                        if (state == BaseAttrPlan.PlanLockState.CouldUnlock)
                        {
                            HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAdPoint(data.Id, 1);
                        }
                        else
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70007);
                        }
                    }, null,
                    FGUIUtils.GetItemIconId(data.Config.needMoney[0]),
                    data.Config.needMoney[1]);
                }
                else
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(20726, data.Config.needLevel);
                }
            }
        }
    }
    /// <summary>
    /// The start, reset and modify buttons read the strategy that RefreshNatureStrategy or
    /// RefreshPointStrategy last stored in their data; the modify handlers do nothing while that
    /// data is null.
    /// </summary>
    private void InitAttrisStrategy()
    {
        m_cnt_attri_select = window.m_cnt_attri_select;
        m_cnt_attri_select.m_list_btns1.onClickItem.Add(OnClickNatureItem);
        m_cnt_attri_select.m_list_btns2.onClickItem.Add(OnClickPointItem);
        m_cnt_attri_select.m_btn_start1.onClick.Add(OnClickStartNature);
        m_cnt_attri_select.m_btn_start2.onClick.Add(OnClickStartPoint);
        m_cnt_attri_select.m_btn_reset1.onClick.Add(OnClickResetNature);
        m_cnt_attri_select.m_btn_reset2.onClick.Add(OnClickResetPoint);
        m_cnt_attri_select.m_btn_back.onClick.Add(() =>
        {
            window.m_ctrl_attri_select.selectedIndex = 0;
        });
        m_cnt_attri_select.m_btn_modify1.onClick.Add(context =>
        {
            NatureStrategy data = (context.sender as GButton).data as NatureStrategy;
            if (data != null)
            {
                Singleton<WindowManager>.Instance.Open<ChangeNameWindow>(data);
            }
        });
        m_cnt_attri_select.m_btn_modify2.onClick.Add(context =>
        {
            PointStrategy data = (context.sender as GButton).data as PointStrategy;
            if (data != null)
            {
                Singleton<WindowManager>.Instance.Open<ChangeNameWindow>(data);
            }
        });
    }

    /// <summary>
    /// Fills only list children that already exist: with three strategies and two buttons, the
    /// third is skipped. UseNatureId and UsePointId serve both as list selection indices and as
    /// indices into the strategy lists, so they are treated as zero-based positions; UseNatureId 1
    /// selects the second button and shows natures[1].
    /// </summary>
    private void RefreshAttrisStrategy()
    {
        List<NatureStrategy> natures = HotSingleton<PlayerModel>.Ins.NatureStrategies;
        List<PointStrategy> points = HotSingleton<PlayerModel>.Ins.PointStrategies;
        for (int i = 0; i < natures.Count; i++)
        {
            NatureStrategy item = natures[i];
            if (i < m_cnt_attri_select.m_list_btns1.numItems)
            {
                UI_RoleAttributes.UI_BtnAddAttri cntAttri = m_cnt_attri_select.m_list_btns1.GetChildAt(i) as UI_RoleAttributes.UI_BtnAddAttri;
                cntAttri.title = item.name;
                cntAttri.data = item;
                cntAttri.m_ctrl_lock.selectedIndex = item.locked ? 1 : 0;
                cntAttri.m_ctrl_use.selectedIndex = item.used ? 1 : 0;
            }
        }
        for (int i = 0; i < points.Count; i++)
        {
            PointStrategy item = points[i];
            if (i < m_cnt_attri_select.m_list_btns2.numItems)
            {
                UI_RoleAttributes.UI_BtnAddAttri cntAttri = m_cnt_attri_select.m_list_btns2.GetChildAt(i) as UI_RoleAttributes.UI_BtnAddAttri;
                cntAttri.title = item.name;
                cntAttri.data = item;
                cntAttri.m_ctrl_use.selectedIndex = item.used ? 1 : 0;
                cntAttri.m_ctrl_lock.selectedIndex = item.locked ? 1 : 0;
            }
        }
        m_cnt_attri_select.m_list_btns1.selectedIndex = HotSingleton<PlayerModel>.Ins.UseNatureId;
        m_cnt_attri_select.m_list_btns2.selectedIndex = HotSingleton<PlayerModel>.Ins.UsePointId;
        NatureStrategy nature = natures[HotSingleton<PlayerModel>.Ins.UseNatureId];
        PointStrategy point = points[HotSingleton<PlayerModel>.Ins.UsePointId];
        RefreshNatureStrategy(nature);
        RefreshPointStrategy(point);
    }

    /// <summary>
    /// A locked strategy asks to pay the needMoney cost, then sends ReqSxPoint with operation 1. An
    /// unlocked one whose values are not set yet opens the setting window. Otherwise the change
    /// cost is confirmed and operation 3 is sent. Every request uses serverUseId, not the list
    /// position.
    /// </summary>
    private void OnClickStartNature(EventContext context)
    {
        GButton button = context.sender as GButton;
        NatureStrategy nature = button.data as NatureStrategy;
        if (nature != null)
        {
            if (nature.locked)
            {
                //激活需要消耗
                ConfigItemVO itemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(nature.config.needMoney[0]);
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(101003, () =>
                {
                    //激活
                    HotSingleton<ProxyMgr>.Ins.loginProxy.ReqSxPoint(nature.serverUseId, 1, 0, 0, 0, 0);
                }, null, nature.config.needMoney[1], itemVO.icon, nature.name);
            }
            else
            {
                //判断是否已经设置了数值
                if (nature.IsNeedSet)
                {
                    //没有设置的话需要先设置
                    Singleton<WindowManager>.Instance.Open<NatureAttrSettingWindow>(nature);
                }
                else
                {
                    ConfigItemVO itemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(nature.config.change[0]);
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(101005, () =>
                    {
                        //使用
                        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqSxPoint(nature.serverUseId, 3, 0, 0, 0, 0);
                    }, null, nature.config.change[1], itemVO.icon);
                }
            }
        }
    }

    /// <summary>
    /// Same flow as the nature start, with ReqAdPoint: operation 1 unlocks a locked strategy for
    /// needMoney, and operation 2 applies an unlocked one for its change cost. There is no setting
    /// step.
    /// </summary>
    private void OnClickStartPoint(EventContext context)
    {
        GButton button = context.sender as GButton;
        PointStrategy point = button.data as PointStrategy;
        if (point != null)
        {
            if (point.locked)
            {
                //激活需要消耗
                ConfigItemVO itemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(point.config.needMoney[0]);
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(101002, () =>
                {
                    //激活
                    HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAdPoint(point.serverUseId, 1);
                }, null, point.config.needMoney[1], itemVO.icon, point.name);
            }
            else
            {
                ConfigItemVO itemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(point.config.change[0]);
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(101004, () =>
                {
                    //使用
                    HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAdPoint(point.serverUseId, 2);
                }, null, point.config.change[1], itemVO.icon);
            }
        }
    }

    private void OnClickResetNature(EventContext context)
    {
        NatureStrategy data = (context.sender as GButton).data as NatureStrategy;
    }

    private void OnClickResetPoint(EventContext context)
    {
        PointStrategy data = (context.sender as GButton).data as PointStrategy;
    }

    /// <summary>
    /// Only changes what the detail area shows; nothing is sent until the start button is pressed.
    /// </summary>
    private void OnClickNatureItem(EventContext context)
    {
        NatureStrategy nature = (context.data as GButton).data as NatureStrategy;
        if (nature != null)
        {
            RefreshNatureStrategy(nature);
        }
    }

    private void OnClickPointItem(EventContext context)
    {
        PointStrategy point = (context.data as GButton).data as PointStrategy;
        if (point != null)
        {
            RefreshPointStrategy(point);
        }
    }

    /// <summary>
    /// A fresh UINatureInfo is wrapped around the sub-page container on every call and its bars are
    /// filled in earth, water, wind, fire order. The strategy is then stored on the start, reset
    /// and modify buttons so their handlers act on the one displayed.
    /// </summary>
    private void RefreshNatureStrategy(NatureStrategy nature)
    {
        UINatureInfo natureInfo = new UINatureInfo(m_cnt_attri_select.m_cnt_nature);
        natureInfo.UpdateBar(nature.earth, nature.water, nature.wind, nature.fire);
        m_cnt_attri_select.m_ctrl_btn1.selectedIndex = nature.used ? 1 : 0;
        m_cnt_attri_select.m_btn_start1.data = nature;
        m_cnt_attri_select.m_btn_reset1.data = nature;
        m_cnt_attri_select.m_btn_modify1.data = nature;
    }

    /// <summary>
    /// Writes the eight stored values as plain text, with no staging and no "+" marks; ctrl_btn2 is
    /// 1 when the strategy is in use.
    /// </summary>
    private void RefreshPointStrategy(PointStrategy point)
    {
        m_cnt_attri_select.m_txt_attack.text = point.attack.ToString();
        m_cnt_attri_select.m_txt_def.text = point.def.ToString();
        m_cnt_attri_select.m_txt_dex.text = point.dex.ToString();
        m_cnt_attri_select.m_txt_hp.text = point.hp.ToString();
        m_cnt_attri_select.m_txt_quick.text = point.quick.ToString();
        m_cnt_attri_select.m_txt_str.text = point.str.ToString();
        m_cnt_attri_select.m_txt_tgh.text = point.tgh.ToString();
        m_cnt_attri_select.m_txt_vit.text = point.vit.ToString();
        m_cnt_attri_select.m_ctrl_btn2.selectedIndex = point.used ? 1 : 0;
        m_cnt_attri_select.m_btn_start2.data = point;
        m_cnt_attri_select.m_btn_reset2.data = point;
        m_cnt_attri_select.m_btn_modify2.data = point;
    }
    /// <summary>
    /// Rebuilds the region grouping on every call. Each translation config with at least one region
    /// goes under its first region, with its value from attributes.Dic or 0 when absent. For
    /// example, keys 5 (region 3), 7 (region 1) and 9 (region 3) give {1:[7], 3:[5,9]} and sorted
    /// keys [1,3]. Assigning numItems at the end renders one cell per region.
    /// </summary>
    private void UpdateAttrisDesc()
    {
        if (mAttrisDesc == null)
        {
            mAttrisDesc = new Dictionary<int, List<AttrTranslationInfo>>();
        }

        mAttrisDesc.Clear();
        var keys = HotSingleton<ConfingAttrTranslationMgr>.Ins.getDic().Keys;
        foreach (int key in keys)
        {
            ConfingAttrTranslationVO configTranslation = HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(key);
            if (configTranslation != null && configTranslation.region.Count > 0)
            {
                int regionId = configTranslation.region[0];
                if (!mAttrisDesc.ContainsKey(regionId))
                    mAttrisDesc.Add(regionId, new List<AttrTranslationInfo>());

                //创建一个AttrTranslationInfo
                AttrTranslationInfo info = new AttrTranslationInfo();
                info.ConfigId = key;
                info.Value = attributes.Dic.ContainsKey(key) ? attributes.Dic[key] : 0;
                info.RegionId = regionId;
                mAttrisDesc[regionId].Add(info);
            }
        }
        mAttrisDescKeys = new List<int>(mAttrisDesc.Keys);
        mAttrisDescKeys.Sort((a, b) => a.CompareTo(b));
        mComAttris2.m_list_upgrade.numItems = mAttrisDescKeys.Count;
    }

    /// <summary>
    /// The region id both picks the cell's type controller page and is stored on the inner list's
    /// data, which is how RenderAttris learns its region. Inner numItems is set after the renderer,
    /// and ResizeToFit then shrinks the list to its rows.
    /// </summary>
    private void RenderAttrisDesc(int index, GObject obj)
    {
        UI_RoleAttributes.UI_CntUpgradeCell cell = obj as UI_RoleAttributes.UI_CntUpgradeCell;
        cell.m_list_attris.itemRenderer = RenderAttris;
        int regionId = mAttrisDescKeys[index];
        cell.m_ctrl_type.selectedIndex = regionId;
        cell.m_list_attris.data = regionId;
        cell.m_list_attris.numItems = mAttrisDesc[regionId].Count;
        cell.m_list_attris.ResizeToFit();
        cell.m_btn_attr_show.data = regionId;
        cell.m_btn_attr_show.onClick.Add(onClickedAttris);

    }
    /// <summary>
    /// obj.parent is the inner list whose data RenderAttrisDesc set to the region id, so the
    /// unboxing cast relies on that. A positive converted value gets a "+" and percent configs a
    /// "%": a converted 2.5 with isPercent 1 shows "+" followed by FloatFormat(2.5) and "%".
    /// </summary>
    private void RenderAttris(int index, GObject obj)
    {
        UI_RoleAttributes.UI_CntSmallDesc cell = obj as UI_RoleAttributes.UI_CntSmallDesc;
        int regionId = (int)obj.parent.data;
        AttrTranslationInfo info = mAttrisDesc[regionId][index];
        var cfg = info.Config;
        cell.m_txt_title.text = FGUIUtils.GetStringByLangID(cfg.chinese);
        float value = Utils.ConvertIntToFloat(info.Value);
        cell.m_txt_value.text = (value > 0 ? "+" + Utils.FloatFormat(value) : Utils.FloatFormat(value)) + (cfg.isPercent == 1 ? "%" : "");
    }

    /// <summary>
    /// Joins the attriDes text of every entry in the clicked region that has attriDes above 0, one
    /// line each. The popup opens only when at least one entry contributed text.
    /// </summary>
    private void onClickedAttris(EventContext context)
    {
        var btn = context.sender as GButton;
        int regionId = (int)btn.data;
        if (mAttrisDesc.ContainsKey(regionId))
        {
            string desc = "";
            for (int i = 0; i < mAttrisDesc[regionId].Count; i++)
            {
                var cfg = mAttrisDesc[regionId][i].Config;
                if (cfg.attriDes > 0)
                {
                    var str = FGUIUtils.GetStringByLangID(cfg.attriDes) + "\n";
                    desc += str;
                }
            }
            if (!string.IsNullOrEmpty(desc))
            {
                HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.HelpTips, TipsType.Other, desc, FGUIUtils.GetStringByLangID(60095));
            }
        }
    }
}
