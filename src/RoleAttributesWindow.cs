/*
 * Shows the player's role screen (identity, level, combat stats and a base-point allocation panel)
 * plus a second panel of saved nature and point strategies. Init wires every button and list once
 * and builds the helpers: the role model, the head button, the nature bar and the BaseAttributes
 * tally of pending points. Show resets to the base tab, asks the server for fresh attributes and
 * point info, and renders. Replies arrive as dispatcher events registered in AddListener, which
 * route to UpdateRoleInfo, UpdateTitleShow, UpdateCampShow or RefreshAttrisStrategy. The plus and
 * minus buttons change only the local tally, and nothing is sent until the confirm button calls
 * ReqAddPoint.
 */
using FairyGUI;
using Spine;
using UnityEngine;
using Zero;
using BrinoVex;
using ILGame;
using UI_RoleAttributes;
using System.Collections.Generic;
using ProtoVO;
using System;
using EventDispatcher = BrinoVex.EventDispatcher;

public class RoleAttributesWindow : UIBaseViewMode
{
    /// <summary>
    /// Set in Init, and every other member reaches widgets through it, so Init has to run before
    /// Show or any event handler.
    /// </summary>
    private UI_RoleAttributesWindow window = null;
    private UIModel mRoleModel;
    private HeadButton headButton;
    private UI_ComAttris2 mComAttris2;
    private UINatureInfo mNatureInfo;
    /// <summary>
    /// Local tally of points added to vit, str, dex and tgh but not yet sent. Show, UpdateRoleInfo
    /// and cancel each call UpdateData on it with attriParams and the current Freepoint.
    /// </summary>
    private BaseAttributes baseAttributes;
    /// <summary>
    /// Snapshot of PlayerModel attributes taken in Show and UpdateRoleInfo. UpdateView reads it
    /// without a null check, so it must be assigned before the first render; Show assigns it before
    /// calling UpdateBtnState.
    /// </summary>
    private AttributesData attributes;
    /// <summary>
    /// Repeat interval handed to LongPressAdd for each of the eight point buttons.
    /// </summary>
    private float longPressInterval = 0.06f;
    private UI_ComRoleInfo1 comRoleInfo;
    private UI_ComAttris1 comAttris;
    /// <summary>
    /// All-zero base params passed to the BaseAttributes constructor and to every UpdateData call.
    /// </summary>
    private BaseAttriParams attriParams;
    /// <summary>
    /// Strategy panel, cached by InitAttrisStrategy. Its start, reset and modify buttons carry the
    /// strategy currently shown in their data field.
    /// </summary>
    private UI_ComAddAttris m_cnt_attri_select;

    public override string name { get { return "RoleAttributesWindow"; } }
    public override string Package { get { return "UI_RoleAttributes"; } }
    /// <summary>
    /// Builds a new list on each access.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> depends = new List<string>();
            depends.Add("UI_Common");
            depends.Add("UI_Public");
            return depends;
        }
    }
    
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    /// <summary>
    /// Order matters: window must be fetched before any widget is wired. UpdateView returns early
    /// until both baseAttributes and mComAttris2 exist, which happens further down.
    /// </summary>
    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_RoleAttributesWindow>();
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));

        // The model is created once here; UpdateRoleInfo later changes the animation on this same
        // model instead of adding another.
        mRoleModel = AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(), window.m_cnt_model);
        window.m_btn_attr_show.onClick.Add(openHelp);
        window.m_btn_attr_statery.onClick.Add(OnClickStrategy);
        window.m_btn_fetters.onClick.Add(OnClickFetters);
        window.m_btn_jiezhi.onClick.Add(OnClickJiezhi);
        window.m_practiceButton.onClick.Add(OnClickPractice);
        window.m_btn_point_add.onClick.Add(OnClickAddPoint);
        window.m_btn_title.onClick.Add(OnClickTitle);
        // Both title buttons lead to the same TitleWindow.
        window.m_btn_change_title.onClick.Add(OnClickTitle);
        window.m_btn_auto_add.onClick.Add(OnClickAutoPoint);
        window.m_btn_cancel_add.onClick.Add(OnClickCacelAdd);
        window.m_btn_ok.onClick.Add(OnClickOkAddPoint);
        window.m_campBtn.onClick.Add(ChangeCamp);

        window.m_btn_dex_l.onClick.Add(OnClickDexL);
        window.m_btn_dex_r.onClick.Add(OnClickDexR);  
        window.m_btn_str_l.onClick.Add(OnClickStrL);           
        window.m_btn_str_r.onClick.Add(OnClickStrR);
        window.m_btn_tgh_l.onClick.Add(OnClickTghL);
        window.m_btn_tgh_r.onClick.Add(OnClickTghR);
        window.m_btn_vit_l.onClick.Add(OnClickVitL);
        window.m_btn_vit_r.onClick.Add(OnClickVitR);

        // Filled from the attributes available at Init; UpdateRoleInfo refreshes it through
        // UpdateBar.
        mNatureInfo = new UINatureInfo(window.m_cnt_nature_info, PlayerModel.Ins.GetAttributes());

        comRoleInfo = window.m_cnt_roleInfo;
        headButton = new HeadButton(comRoleInfo.m_cnt_head, PlayerModel.Ins.PlayerData);
        comRoleInfo.m_btn_setting.onClick.Add(OnClickSetting);
        comRoleInfo.m_btn_look.onClick.Add(OnClickLook);
        comRoleInfo.m_btn_add_clan.onClick.Add(OnClickAddClan);
        comRoleInfo.m_btn_change_name.onClick.Add(OnClickChangeName);
        
        comAttris = window.m_attr1_info;
        comAttris.m_btn_charm_add.onClick.Add(OnClickCharm);

        mComAttris2 = window.m_attr2_info;
        mComAttris2.m_cnt_switch.onClick.Add(OnSwitchBaseAndRide);
        mComAttris2.m_btn_pk_rank.onClick.Add(OnPkRankScheme);

        attriParams = new BaseAttriParams()
        {
            dex = 0,
            str = 0,
            vit = 0,
            tgh = 0,
            earth = 0,
            fire = 0,
            water = 0,
            wind = 0
        };

        // Starts from the Freepoint known at Init; Show refreshes it, since Freepoint can change
        // between openings.
        baseAttributes = new BaseAttributes(attriParams, PlayerModel.Ins.GetAttributes().Freepoint, ConfigAllControlVO.birth_natural);

        // The same handlers are registered on onClick above, so each button steps once on a click
        // and also through the long-press registration while held.
        LongPressAdd(window.m_btn_dex_l, false, longPressInterval, 1f, OnClickDexL);
        LongPressAdd(window.m_btn_dex_r, false, longPressInterval, 1f, OnClickDexR);
        LongPressAdd(window.m_btn_str_l, false, longPressInterval, 1f, OnClickStrL);
        LongPressAdd(window.m_btn_str_r, false, longPressInterval, 1f, OnClickStrR);
        LongPressAdd(window.m_btn_tgh_l, false, longPressInterval, 1f, OnClickTghL);
        LongPressAdd(window.m_btn_tgh_r, false, longPressInterval, 1f, OnClickTghR);
        LongPressAdd(window.m_btn_vit_l, false, longPressInterval, 1f, OnClickVitL);
        LongPressAdd(window.m_btn_vit_r, false, longPressInterval, 1f, OnClickVitR);

        // All three description lists share onClickDesc, which reads a help id from the clicked
        // item's text.
        comAttris.m_list_desc.onClickItem.Add(onClickDesc);
        window.m_attr2_info.m_cnt_charater_base.m_list_desc.onClickItem.Add(onClickDesc);
        window.m_attr2_info.m_cnt_charater_ride.m_list_desc.onClickItem.Add(onClickDesc);

        InitAttrisStrategy();

        // Red dot 1002 is cleared again by OnClickPractice once the practice page is requested.
        RegisterRedDot(1001, window.m_btn_point_add.GetChild("redpoint"));
        RegisterRedDot(1002, window.m_practiceButton.m_redPoint);

        InitResource(window.m_cnt_resource);
    }

    

    /// <summary>
    /// Both role-update events go to UpdateRoleInfo. RemoveListener mirrors every registration
    /// here, so both lists have to be edited together or a handler stays attached after the window
    /// closes.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, UpdateRoleInfo);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEATTRIS, UpdateRoleInfo);
        EventDispatcher.AddEventListener(EventID.Role_TitleUpdate, UpdateTitleShow);
        EventDispatcher.AddEventListener<AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateCampShow);
        EventDispatcher.AddEventListener(EventID.Role_Nature_Point_Strategy_Info, RefreshAttrisStrategy);
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, UpdateRoleInfo);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEATTRIS, UpdateRoleInfo);
        EventDispatcher.RemoveEventListener(EventID.Role_TitleUpdate, UpdateTitleShow);
        EventDispatcher.RemoveEventListener<AckChiefMyInfo>(EventID.ACTIVITY_CHIEFMYINFO_UPDATE, UpdateCampShow);
        EventDispatcher.RemoveEventListener(EventID.Role_Nature_Point_Strategy_Info, RefreshAttrisStrategy);
        base.RemoveListener();
    }

    /// <summary>
    /// Tab 0 and SwitchAtrris 0 are reset before rendering, so UpdateView takes its page from
    /// m_ctrl_btn_show. attributes is assigned before UpdateBtnState because UpdateBtnState calls
    /// UpdateView, which reads it.
    /// </summary>
    public override void Show(params System.Object[] data)
    {
        base.Show(data);
        window.m_ctrl_attri_select.selectedIndex = 0;
        PlayerModel.Ins.SwitchAtrris = 0;
        ProxyMgr.Ins.thingProxy.ReqRoleAttris(PlayerModel.Ins.PlayerData.mAttrisTypeList);
        ProxyMgr.Ins.loginProxy.ReqPointInfo();
        attributes = PlayerModel.Ins.GetAttributes();
        baseAttributes?.UpdateData(attriParams, attributes.Freepoint, ConfigAllControlVO.birth_natural);
        // Example: Transmigration 0 and Level 99 grays the button; Transmigration 1 at any level,
        // or Level 100, enables it. OnClickPractice uses the grayed flag as its gate.
        if (PlayerModel.Ins.PlayerData.Transmigration <= 0 &&
            PlayerModel.Ins.PlayerData.Level < 100)
        {
            window.m_practiceButton.grayed = true;
        } else
        {
            window.m_practiceButton.grayed = false;
        }
        UpdateBtnState();
        UpdateTitleShow();
        // Uses the cached chief info for the first render; later changes arrive through
        // ACTIVITY_CHIEFMYINFO_UPDATE.
        UpdateCampShow(ChiefModel.Ins.ackChiefMyInfo);

        EventID.ROLE_MAINCITY_UI.gameEventNotifyAll(MainCityUpdateUIEventType.HIDE_ROLE_INFO_TIPS);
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
    /// Sends the pending amount of each stat. The request takes the values in the order vit, str,
    /// tgh, dex, not the order they are read. The local tally is not cleared here; Show,
    /// UpdateRoleInfo or cancel rebuild it.
    /// </summary>
    private void OnClickOkAddPoint()
    {
        var vit = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        var str = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        var dex = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        var tgh = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);
        ProxyMgr.Ins.loginProxy.ReqAddPoint(vit, str, tgh, dex);
        UpdateBtnState();
    }

    /// <summary>
    /// Events can arrive while the window is hidden, so the isOpen check skips work then.
    /// UpdateView runs once inside UpdateBtnState and again at the end, after the model, head and
    /// nature bar have been refreshed.
    /// </summary>
    private void UpdateRoleInfo()
    {
        if (!isOpen)
            return;
        
        attributes = PlayerModel.Ins.GetAttributes();
        baseAttributes?.UpdateData(attriParams, attributes.Freepoint, ConfigAllControlVO.birth_natural);
        UpdateBtnState();
        if (mRoleModel != null)
        {
            mRoleModel.SetAnimation((uint)ThingMgr.gRole.getPlayerAnimationId(), true);
        }
        if (headButton != null)
        {
            headButton.Update(PlayerModel.Ins.PlayerData);
        }
        mNatureInfo?.UpdateBar(attributes);
        UpdateView();
    }

    /// <summary>
    /// Both branches select controller page 1, which leaves the allocation page (2) that
    /// OnClickAddPoint opens. The strategy button shows in either branch once Transmigration is at
    /// least 1. The add-point button shows only with free points, SwitchAtrris 0 and TotalLevel
    /// above OpenAutoAddPoint. Example: Freepoint 5, SwitchAtrris 0 and TotalLevel 60, with an
    /// OpenAutoAddPoint of 50, shows it.
    /// </summary>
    private void UpdateBtnState()
    {
        if (PlayerModel.Ins.SwitchAtrris == 1 || PlayerModel.Ins.GetAttributes().Freepoint == 0)
        {
            window.m_ctrl_btn_show.selectedIndex = 1;
            window.m_btn_attr_statery.visible = false;
            window.m_btn_point_add.visible = false;
            if (PlayerModel.Ins.PlayerData.Level >= 0 &&
                PlayerModel.Ins.PlayerData.Transmigration >= 1)
            {
                window.m_btn_attr_statery.visible = true;
            }
        }
        else
        {
            window.m_ctrl_btn_show.selectedIndex = 1;
            window.m_btn_attr_statery.visible = false;
            window.m_btn_point_add.visible = false;
            if (PlayerModel.Ins.PlayerData.TotalLevel > ConfigAllControlVO.OpenAutoAddPoint)
            {
                window.m_btn_point_add.visible = true;
            }
            if (PlayerModel.Ins.PlayerData.Level >= 0 && 
                PlayerModel.Ins.PlayerData.Transmigration >= 1)
            {
                window.m_btn_attr_statery.visible = true;
            }
        }
        UpdateView();
    }

    private void OnPkRankScheme()
    {
        Singleton<WindowManager>.Instance.Open<RecommdWindow>();
    }

    /// <summary>
    /// Toggles 0 and 1, then copies the value to the character controller and to SwitchAtrris. A
    /// value of 1 (the second page) sends UpdateBtnState into its first branch and makes UpdateView
    /// ignore the allocation page.
    /// </summary>
    private void OnSwitchBaseAndRide()
    {
        var btn = mComAttris2.m_cnt_switch.m_ctrl_switch;
        Controller ctr = mComAttris2.m_ctrl_charater;
        btn.selectedIndex = btn.selectedIndex == 0 ? 1 : 0;
        ctr.selectedIndex = btn.selectedIndex;
        PlayerModel.Ins.SwitchAtrris = btn.selectedIndex;
        UpdateRoleInfo();
    }

    /// <summary>
    /// addCharm[0] is the item whose icon appears in the confirm dialog, and addCharm[1] is the
    /// amount passed to it. After confirmation, attributes are requested again 0.5 seconds after
    /// ReqAddCharm, and the new charm then shows through the role-update events.
    /// </summary>
    private void OnClickCharm()
    {
        ConfigItemVO item = ConfigItemMgr.Ins.getVO(ConfigAllControlVO.addCharm[0]);
        TipsMgr.Ins.OpenNoticeConfirmWindow(101000, () =>{
            ProxyMgr.Ins.mainProxy.ReqAddCharm();
            ZeroTimerManager.Ins.StartOnceFixTimer(0.5f, (FixedTimer timer) => {
                ProxyMgr.Ins.thingProxy.ReqRoleAttris(PlayerModel.Ins.PlayerData.mAttrisTypeList);
            });
        }, null, ConfigAllControlVO.addCharm[1], item.icon);
    }

    private void OnChangeNameClickOk()
    {
    }

    private void OnClickAutoPoint()
    {
        Singleton<WindowManager>.Instance.Open<AutoPointWindow>();
    }

    /// <summary>
    /// Throws away the pending allocation by rebuilding the tally from the current Freepoint.
    /// UpdateBtnState then leaves the allocation page.
    /// </summary>
    private void OnClickCacelAdd()
    {
        baseAttributes?.UpdateData(attriParams, PlayerModel.Ins.GetAttributes().Freepoint, ConfigAllControlVO.birth_natural);
        
        UpdateBtnState();
    }

    /// <summary>
    /// Opens allocation page 2 only above the level gate. Below it, the view is just redrawn
    /// unchanged.
    /// </summary>
    private void OnClickAddPoint()
    {
        if (PlayerModel.Ins.PlayerData.TotalLevel > ConfigAllControlVO.OpenAutoAddPoint)
        {
            window.m_ctrl_btn_show.selectedIndex = 2;
        }
        UpdateView();
    }

    private void OnClickTitle()
    {
        Singleton<WindowManager>.Instance.Open<TitleWindow>();
    }

    /// <summary>
    /// Reads the grayed flag set in Show rather than repeating the level test.
    /// </summary>
    private void OnClickPractice()
    {
        if (window.m_practiceButton.grayed)
        {
            TipsMgr.Ins.ShowLanguageTips(71347);
            return;
        }
        ProxyMgr.Ins.loginProxy.ReqPracticePage();
        RedDotManager.Ins.SetRedDotValue(1002, false);
    }

    private void OnClickJiezhi()
    {

    }

    private void OnClickFetters()
    {

    }


    

    /// <summary>
    /// Refused during battle. Otherwise it switches to the strategy page, requests point info and
    /// renders from cached data at once. The reply redraws again through
    /// Role_Nature_Point_Strategy_Info.
    /// </summary>
    private void OnClickStrategy()
    {
        if (SettingModel.Ins.returnIsBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(73033);
            return;
        }
        window.m_ctrl_attri_select.selectedIndex = 1;
        ProxyMgr.Ins.loginProxy.ReqPointInfo();
        RefreshAttrisStrategy();
    }

    private void OnClickAddClan()
    {
        if (PlayerModel.Ins.PlayerData.FamilyId == 0)
        {
            //打开家族列表
            ProxyMgr.Ins.familyProxy.ReqAllFamilyList();
        }
        else
        {
            //打开我的家族信息
            ProxyMgr.Ins.familyProxy.ReqMyFamilyInfo();
        }
    }

    private void OnClickChangeName()
    {
        Singleton<WindowManager>.Instance.Open<ChangeNameWindow>();
    }

    private void OnClickLook()
    {

    }

    /// <summary>
    /// Closes this window before opening the decoration window.
    /// </summary>
    private void OnClickSetting()
    {
        Singleton<WindowManager>.Instance.Close<RoleAttributesWindow>();
        Singleton<WindowManager>.Instance.Open<DecorateWindow>();
    }


    /// <summary>
    /// Each of these eight handlers passes -1 (left button) or +1 (right button) and the stat id to
    /// HandleRedPoint, then redraws. The "+n" suffixes, points left and minus-button visibility
    /// then follow the new tally.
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

    /// <summary>
    /// btnIndex is forced to 0 when SwitchAtrris is 1, so pending suffixes appear only on
    /// allocation page 2 of the base view. On that page the points-left text comes from
    /// TotalPointLeft instead of Freepoint.
    /// </summary>
    private void UpdateView()
    {
        if(baseAttributes == null || mComAttris2 == null)
        {
            return;
        }
        comRoleInfo.m_txt_clan_name.text = PlayerModel.Ins.PlayerData.FamilyName;
        comRoleInfo.m_txt_name.text = PlayerModel.Ins.PlayerData.RoleName;
        comRoleInfo.m_txt_id.text = PlayerModel.Ins.PlayerData.RoleId + "";
        ConfigSceneVO scene = ConfigSceneMgr.Ins.getVO(PlayerModel.Ins.PlayerData.Birthplace);
        comRoleInfo.m_txt_record.text = "";
        if (scene != null)
        {
            comRoleInfo.m_txt_record.text = FGUIUtils.GetStringByLangID(scene.name);
        }
        // Entry for the current level; if none is found, the next-level text shows "-1".
        ConfigExpVO expvo = ConfigExpMgr.Ins.getVO(PlayerModel.Ins.PlayerData.Level);
        comAttris.m_txt_charm.title = attributes.Charm + "";
        comAttris.m_txt_exp.title = PlayerModel.Ins.PlayerData.Exp + "";
        comAttris.m_txt_exp_reserve.title = PlayerModel.Ins.PlayerData.ChubeiExp + "";
        // The language format string receives Transmigration first and Level second.
        comAttris.m_txt_lv.title = string.Format(FGUIUtils.GetStringByLangID(30037),
            PlayerModel.Ins.PlayerData.Transmigration, PlayerModel.Ins.PlayerData.Level);
        comAttris.m_txt_lv_next.title = expvo == null ? "-1" : expvo.exp + "";
        comAttris.m_txt_mp.title = attributes.Mp + "";

        int btnIndex = PlayerModel.Ins.SwitchAtrris == 0 ? window.m_ctrl_btn_show.selectedIndex : 0;

        int pointAty = btnIndex == 2 ? baseAttributes.TotalPointLeft :
            PlayerModel.Ins.GetAttributes().Freepoint;

        int vitAtt = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        int strAtt = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        int dexAtt = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        int tghAtt = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);

        // Example: Vit 30 with 4 pending shows "30+4" on page 2. With 0 pending, or on any other
        // page, it shows "30".
        var vitAty = btnIndex == 2 ? attributes.Vit + 
            (vitAtt > 0 ? "+" + vitAtt : "") : attributes.Vit + "";
        var strAty = btnIndex == 2 ? attributes.Str + 
            (strAtt > 0 ? "+" + strAtt : "") : attributes.Str + "";
        var dexAty = btnIndex == 2 ? attributes.Dex + 
            (dexAtt > 0 ? "+" + dexAtt : "") : attributes.Dex + "";
        var tghAty = btnIndex == 2 ? attributes.Tgh + 
            (tghAtt > 0 ? "+" + tghAtt : "") : attributes.Tgh + "";

        mComAttris2.m_cnt_charater_base.m_txt_point_left.title = pointAty + "";
        mComAttris2.m_cnt_charater_base.m_txt_dex.title = dexAty + "";
        mComAttris2.m_cnt_charater_base.m_txt_str.title = strAty + "";
        mComAttris2.m_cnt_charater_base.m_txt_tgh.title = tghAty + "";
        mComAttris2.m_cnt_charater_base.m_txt_vit.title = vitAty + "";

        // Bonuses derived from the pending points only, not from current stats. They are appended
        // only when positive and only on page 2.
        int hpExt = Utils.GetHp(vitAtt, strAtt, tghAtt, dexAtt);
        int defExt = Utils.GetDef(vitAtt, strAtt, tghAtt, dexAtt);
        int attackExt = Utils.GetAttack(vitAtt, strAtt, tghAtt, dexAtt);
        int quickExt = Utils.GetQuick(vitAtt, strAtt, tghAtt, dexAtt);

        // Health is shown as current over max, for example "80/120", or "80/120+15" with a pending
        // bonus of 15.
        var hpLength = attributes.Hp + "/" + attributes.MaxHp;
        var hpAty = btnIndex == 2 ? hpLength + 
            (hpExt > 0 ? "+" + hpExt : "") : hpLength;

        var defAty = btnIndex == 2 ? attributes.Def + 
            (defExt > 0 ? "+" + defExt : "") : attributes.Def + "";
        var quickAty = btnIndex == 2 ? attributes.Quick + 
            (quickExt > 0 ? "+" + quickExt : "") : attributes.Quick + "";
        var attackAty = btnIndex == 2 ? attributes.Attack + 
            (attackExt > 0 ? "+" + attackExt : "") : attributes.Attack + "";

        comAttris.m_txt_hp.title = hpAty + "";
        comAttris.m_txt_def.title = defAty + "";
        comAttris.m_txt_quick.title = quickAty + "";
        comAttris.m_txt_attack.title = attackAty + "";

        // The ride panel values do not depend on the allocation page; the blood-loss value gets a
        // percent sign.
        mComAttris2.m_cnt_charater_ride.m_txt_attack_ext.title = attributes.AttackSpeed + "";
        mComAttris2.m_cnt_charater_ride.m_txt_hp_lose.title = attributes.LossBloodration + "%";
        mComAttris2.m_cnt_charater_ride.m_txt_pharmacy_ext.title = attributes.ItemSpeed + "";
        mComAttris2.m_cnt_charater_ride.m_txt_sprite_ext.title = attributes.MagicSpeed + "";

        UpdatePointBtnState();
    }

    /// <summary>
    /// Minus buttons are hidden while a stat has no pending points, so the UI only lets the player
    /// take back points it has added.
    /// </summary>
    private void UpdatePointBtnState()
    {
        if (window == null || baseAttributes == null)
        {
            return;
        }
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
    /// When wearLook is non-zero but no config entry is found, the previous title display is left
    /// as it was.
    /// </summary>
    private void UpdateTitleShow()
    {
        if (PlayerModel.Ins.wearLook != 0)
        {
            var titleVo = ConfigTitleMgr.Ins.getVO(PlayerModel.Ins.wearLook);
            if (titleVo != null)
            {
                // A title with an image shows as an icon. Otherwise it shows as text; type 1
                // inserts the family name into the language string.
                if (titleVo.titleIMage != "")
                {
                    window.m_RoleTitleCom.m_isShowIcon.selectedIndex = 1;
                    window.m_RoleTitleCom.icon = FGUIUtils.GetLoaderUrl("UI_Components", titleVo.titleIMage);
                }
                else
                {
                    window.m_RoleTitleCom.m_isShowIcon.selectedIndex = 0;
                    if (titleVo.titleType == 1)
                    {
                        window.m_RoleTitleCom.title = FGUIUtils.FormatStringByLangID(titleVo.titleName, PlayerModel.Ins.PlayerData.FamilyName);
                    }
                    else
                    {
                        window.m_RoleTitleCom.title = FGUIUtils.GetStringByLangID(titleVo.titleName);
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
    /// A null info or ChiefId 0 hides the button. Otherwise the camp controller page is ChiefId -
    /// 1, so ChiefId 1 selects page 0.
    /// </summary>
    private void UpdateCampShow(AckChiefMyInfo obj)
    {
        var myChief = obj;
        if (myChief == null || myChief.ChiefId == 0)
        {
            window.m_campBtn.visible = false;
        }
        else
        {
            window.m_campBtn.visible = true;
            window.m_campBtn.GetController("campCtr").selectedIndex = myChief.ChiefId - 1;

        }
    }

    /// <summary>
    /// Refused during battle or when the cached chief Status is 2. It reads ChiefModel's cached
    /// info directly.
    /// </summary>
    private void ChangeCamp()
    {
        if (SettingModel.Ins.returnIsBattle() || ChiefModel.Ins.ackChiefMyInfo.Status == 2)
        {
            TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(60109), TipsViewType.WordTips);
            return;
        }
        Singleton<WindowManager>.Instance.Open<SelectEmiratesSupremacyWindow>(1);
    }

    private void openHelp()
    {
        TipsMgr.Ins.OpenPopup(1, PopupViewType.HelpTips,TipsType.NormalItem);
    }

    /// <summary>
    /// The clicked list item's text is parsed as a popup id; a failed parse leaves p_id at 0.
    /// </summary>
    private void onClickDesc(EventContext context)
    {
        GButton btn = context.data as GButton;
        int p_id = 0;
        int.TryParse(btn.text, out p_id);
        Log.Zero2("++++++++desc id = ", p_id);
        TipsMgr.Ins.OpenPopup(p_id, PopupViewType.HelpTips,TipsType.RoleItem);
    }

    #region 洗点方案
    /// <summary>
    /// The start, reset and modify handlers take their strategy from the sender button's data,
    /// which RefreshNatureStrategy and RefreshPointStrategy set. They therefore act on whichever
    /// strategy was last shown in the detail pane.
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

        // Returns to the main attribute page, tab 0.
        m_cnt_attri_select.m_btn_back.onClick.Add(() => { window.m_ctrl_attri_select.selectedIndex = 0; });

        m_cnt_attri_select.m_btn_modify1.onClick.Add((context) =>
        {
            NatureStrategy nature = ((context.sender as GButton).data) as NatureStrategy;
            if(nature != null)
            {
                Singleton<WindowManager>.Instance.Open<ChangeNameWindow>(nature);
            }
        });
        m_cnt_attri_select.m_btn_modify2.onClick.Add((context) =>
        {
            PointStrategy point = ((context.sender as GButton).data) as PointStrategy;
            if(point != null)
            {
                Singleton<WindowManager>.Instance.Open<ChangeNameWindow>(point);
            }
        });
    }

    /// <summary>
    /// Fills the existing list items in order. Strategies beyond numItems are skipped, because
    /// items are never added here.
    /// </summary>
    private void RefreshAttrisStrategy()
    {
        var natures = PlayerModel.Ins.NatureStrategies;
        for(var i = 0; i < natures.Count; i++)
        {
            var nature = natures[i];
            if(i < m_cnt_attri_select.m_list_btns1.numItems)
            {
                var item = m_cnt_attri_select.m_list_btns1.GetChildAt(i) as UI_BtnAddAttri;
                item.title = nature.name;
                item.data = nature;
                item.m_ctrl_lock.selectedIndex = nature.locked ? 1 : 0;
                item.m_ctrl_use.selectedIndex = nature.used ? 1 : 0;
            }
        }

        var points = PlayerModel.Ins.PointStrategies;
        for(var i = 0; i < points.Count; i++)
        {
            var pt = points[i];
            if (i < m_cnt_attri_select.m_list_btns2.numItems)
            {
                var item = m_cnt_attri_select.m_list_btns2.GetChildAt(i) as UI_BtnAddAttri;
                item.title = pt.name;
                item.data = pt;
                item.m_ctrl_use.selectedIndex = pt.used ? 1 : 0;
                item.m_ctrl_lock.selectedIndex = pt.locked ? 1 : 0;
            }
        }

        // UseNatureId and UsePointId serve both as list selection indices and as positions in the
        // strategy lists. Each must be a valid index into both.
        m_cnt_attri_select.m_list_btns1.selectedIndex = PlayerModel.Ins.UseNatureId;
        m_cnt_attri_select.m_list_btns2.selectedIndex = PlayerModel.Ins.UsePointId;

        var nature_1 = natures[PlayerModel.Ins.UseNatureId];
        var point_1 = points[PlayerModel.Ins.UsePointId];

        RefreshNatureStrategy(nature_1);
        RefreshPointStrategy(point_1);
    }

    /// <summary>
    /// A locked strategy asks to confirm the unlock cost (needMoney item and amount) and sends
    /// ReqSxPoint with 1. An unlocked one opens the settings window if it still needs values.
    /// Otherwise it confirms the change cost and sends ReqSxPoint with 3.
    /// </summary>
    private void OnClickStartNature(EventContext context)
    {
        var btn = context.sender as GButton;
        var nature = btn.data as NatureStrategy;
        if (nature != null)
        {
            if (nature.locked)
            {
                var item = ConfigItemMgr.Ins.getVO(nature.config.needMoney[0]);
                TipsMgr.Ins.OpenNoticeConfirmWindow(101003, () =>
                {
                    ProxyMgr.Ins.loginProxy.ReqSxPoint(nature.serverUseId, 1, 0, 0, 0, 0);
                },
                null, nature.config.needMoney[1], item.icon, nature.name);
            }
            else
            {
                if (nature.IsNeedSet)
                {
                    Singleton<WindowManager>.Instance.Open<NatureAttrSettingWindow>(nature);
                }
                else
                {
                    var item = ConfigItemMgr.Ins.getVO(nature.config.change[0]);
                    TipsMgr.Ins.OpenNoticeConfirmWindow(101005, () =>
                    {
                        ProxyMgr.Ins.loginProxy.ReqSxPoint(nature.serverUseId, 3, 0, 0, 0, 0);
                    },
                    null, nature.config.change[1], item.icon);
                }
               
            }
        }
    }

    /// <summary>
    /// Same pattern for point strategies: a locked one sends ReqAdPoint with 1 after confirming
    /// needMoney, and an unlocked one sends it with 2 after confirming the change cost.
    /// </summary>
    private void OnClickStartPoint(EventContext context)
    {
        var btn = context.sender as GButton;
        var point = btn.data as PointStrategy;
        if (point != null)
        {
            if (point.locked)
            {
                var item = ConfigItemMgr.Ins.getVO(point.config.needMoney[0]);
                TipsMgr.Ins.OpenNoticeConfirmWindow(101002, () =>
                {
                    ProxyMgr.Ins.loginProxy.ReqAdPoint(point.serverUseId, 1);
                },
                null, point.config.needMoney[1], item.icon, point.name);
            }
            else
            {
                var item = ConfigItemMgr.Ins.getVO(point.config.change[0]);
                TipsMgr.Ins.OpenNoticeConfirmWindow(101004, () =>
                {
                    ProxyMgr.Ins.loginProxy.ReqAdPoint(point.serverUseId, 2);
                },
                null, point.config.change[1], item.icon);
            }

        }
    }

    private void OnClickResetNature(EventContext context)
    {
        var btn = context.sender as GButton;
        var nature = btn.data as NatureStrategy;
    }

    private void OnClickResetPoint(EventContext context)
    {
        var btn = context.sender as GButton;
        var point = btn.data as PointStrategy;

    }

    /// <summary>
    /// List item clicks carry the item in context.data rather than sender. They only preview the
    /// strategy in the detail pane, with no server call.
    /// </summary>
    private void OnClickNatureItem(EventContext context)
    {
        var btn = context.data as GButton;
        var nature = btn.data as NatureStrategy;
        if(nature != null)
        {
            RefreshNatureStrategy(nature);
        }
    }

    private void OnClickPointItem(EventContext context)
    {
        var btn = context.data as GButton;
        var point = btn.data as PointStrategy;
        if(point != null)
        {
            RefreshPointStrategy(point);
        }
    }

    /// <summary>
    /// A new UINatureInfo is built over the same container each time to draw the four element bars.
    /// </summary>
    private void RefreshNatureStrategy(NatureStrategy nature)
    {
        var info = new UINatureInfo(m_cnt_attri_select.m_cnt_nature);
        info.UpdateBar(nature.earth, nature.water, nature.wind, nature.fire);
        m_cnt_attri_select.m_ctrl_btn1.selectedIndex = nature.used ? 1 : 0;
        m_cnt_attri_select.m_btn_start1.data = nature;
        m_cnt_attri_select.m_btn_reset1.data = nature;
        m_cnt_attri_select.m_btn_modify1.data = nature;
    }

    /// <summary>
    /// Copies each stat of the strategy into its text field, and marks the start button's state by
    /// whether the strategy is in use.
    /// </summary>
    private void RefreshPointStrategy(PointStrategy point)
    {
        m_cnt_attri_select.m_txt_attack.text = point.attack + "";
        m_cnt_attri_select.m_txt_def.text = point.def + "";
        m_cnt_attri_select.m_txt_dex.text = point.dex + "";
        m_cnt_attri_select.m_txt_hp.text = point.hp + "";
        m_cnt_attri_select.m_txt_quick.text = point.quick + "";
        m_cnt_attri_select.m_txt_str.text = point.str + "";
        m_cnt_attri_select.m_txt_tgh.text = point.tgh + "";
        m_cnt_attri_select.m_txt_vit.text = point.vit + "";
        m_cnt_attri_select.m_ctrl_btn2.selectedIndex = point.used ? 1 : 0;
        m_cnt_attri_select.m_btn_start2.data = point;
        m_cnt_attri_select.m_btn_reset2.data = point;
        m_cnt_attri_select.m_btn_modify2.data = point;
    }

    #endregion
}
