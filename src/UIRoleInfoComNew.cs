/*
 * Drives the main-city role info panel: head button, level, HP/MP bars, buff list, red point, camp
 * icon, and two pet heads for the battle pet and the ride pet. The constructor casts the root,
 * wires clicks and the buff list renderer, then fills the view once. AddListener and
 * RemoveListener subscribe handlers that refresh parts of the view later. When Hot_BattleMgr's
 * BattleType is 46, the battle pet comes from SoulPetModel and isGame is set, which stops the pet
 * head from opening the pet window until BattleEnd clears it. The pet EXP bars keep the last EXP
 * in oldExp and rideOldExp to spot a drop and animate a wrap-around.
 */
using FairyGUI;
using ILGame;
using UI_MainCity;
using UI_Public;

public class UIRoleInfoComNew
{
    // root 的 type 应是 class UI_HomeWindow的成员 UI_RoleInfoView m_roleInfoView
    public UIRoleInfoComNew(GComponent root)
    {
        // If root is not a UI_RoleInfoViewNew, the cast gives null and none of the wiring or the
        // first fill runs.
        roleInfoView = root as UI_RoleInfoViewNew;
        if (roleInfoView != null)
        {
            headBtn = new HeadButton(roleInfoView.m_cnt_head, BrinoVex.HotSingleton<PlayerModel>.Ins.PlayerData);
            roleInfoView.m_cnt_head.onClick.Add(OnRoleHeadClick);
            roleInfoView.m_cnt_pet.m_petItem.onClick.Add(onClickPetHead);
            roleInfoView.m_cnt_petRide.m_petItem.onClick.Add(onClickPetHead);
            mBuffTranCtrl = roleInfoView.m_cnt_buff_info.m_ctrl_state;
            // Starts the buff panel in state 1; onClickBuffState flips it between 0 and 1.
            mBuffTranCtrl.selectedIndex = 1;
            roleInfoView.m_cnt_buff_info.m_btn_arrow.onClick.Add(onClickBuffState);
            roleInfoView.m_cnt_buff_info.m_buffList.onClickItem.Add(onClickBuffTipsItem);
            // Setting numItems in UpdateRoleInfo makes the list call this renderer for each index.
            roleInfoView.m_cnt_buff_info.m_buffList.itemRenderer = RenderBuffTipsItem;
            roleInfoView.m_cnt_buff_info.m_buffList.opaque = false;

            UpdateRoleInfo();

            UpdateBattlePetInfo();

            UpdateCamp();
        }
    }

    public void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.SOULWARBATTLESTART_UPDATE, _BattleStart);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.SOULBATTLEPET_UPDATE, _OnSoulPetUpdate);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.SCENE_REFRESH_THING, UpdatePetInfo);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.BattleExit, BattleEnd);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.BagList_Update, refreshRedPoint);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.RED_SKIN_AURA, refreshRedPoint);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.ROLE_UPDATE_SKIN_AURA, refreshRedPoint);
    }

    // 需要在 service 中提前讲 player 初始化
    public void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.SOULWARBATTLESTART_UPDATE, _BattleStart);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.SOULBATTLEPET_UPDATE, _OnSoulPetUpdate);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.SCENE_REFRESH_THING, UpdatePetInfo);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.BattleExit, BattleEnd);
        // Bag, skin-aura red and skin-aura update events all go to refreshRedPoint, since each can
        // change one of its conditions.
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.BagList_Update, refreshRedPoint);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.RED_SKIN_AURA, refreshRedPoint);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.ROLE_UPDATE_SKIN_AURA, refreshRedPoint);
    }

    private void _BattleStart()
    {
        _RefreshDataAndView();
    }

    private void _OnSoulPetUpdate()
    {
        _RefreshDataAndView(true);
    }

    private void _OnUpdatePetInfo(BattleRoundDetailData obj)
    {
        _RefreshDataAndView(true);
    }
    /// 修改数据提交显示
    public void _RefreshDataAndView(bool isBattlePetUpdate = false)
    {
        // Does nothing outside battle type 46.
        if (BrinoVex.HotSingleton<Hot_BattleMgr>.Ins.BattleType == 46)
        {

            isGame = true;

            PetData _pet = BrinoVex.HotSingleton<SoulPetModel>.Ins.GetBattlePetdata();
            // During a soul-pet update the stored HP is left as is; otherwise the pet's hp
            // attribute is overwritten with SoulPetModel.battlePetHP before drawing.
            if (_pet != null & !isBattlePetUpdate)
            {
                _pet.UpdateAttr(ConfigDefinitionVO.hp, BrinoVex.HotSingleton<SoulPetModel>.Ins.battlePetHP);
            }
            _RefreshPetItem(_pet, roleInfoView.m_cnt_pet, ref oldExp);
            PetData _ridePet = BrinoVex.HotSingleton<PetModel>.Ins.getRidePet();
            _RefreshPetItem(_ridePet, roleInfoView.m_cnt_petRide, ref rideOldExp);
        }
    }

    public void PlayLvUpAni()
    {
        headBtn?.PlayLvUpAni();
    }

    public void PlayTipsAni()
    {
        headBtn?.PlayTipsAni();
    }

    public void HideTipsAni()
    {
        headBtn?.HideTipsAni();
    }

    // 刷新玩家的信息+刷新宠物的信息
    public void UpdateRoleInfo()
    {
        if (roleInfoView == null)
            return;

        // buff
        roleInfoView.m_cnt_buff_info.m_buffList.numItems = BrinoVex.HotSingleton<PlayerModel>.Ins.BuffList.Count;
        if (BrinoVex.HotSingleton<PlayerModel>.Ins.BuffList.Count == 0)
        {
            roleInfoView.m_cnt_buff_info.visible = false;
        }
        else
        {
            roleInfoView.m_cnt_buff_info.visible = true;
        }

        headBtn?.Update(BrinoVex.HotSingleton<PlayerModel>.Ins.PlayerData);
        roleInfoView.m_roleLv.text = FGUIUtils.GetColorLevelStr(BrinoVex.HotSingleton<PlayerModel>.Ins.PlayerData.Level, BrinoVex.HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration);

        // Without attributes, the HP/MP bars and the red point are not refreshed.
        if (BrinoVex.HotSingleton<PlayerModel>.Ins.GetAttributes() == null)
            return;

        // role
        roleInfoView.m_roleHp.TweenValue(BrinoVex.HotSingleton<PlayerModel>.Ins.GetAttributes().Hp, 0.2f);
        roleInfoView.m_roleHp.max = BrinoVex.HotSingleton<PlayerModel>.Ins.GetAttributes().MaxHp;
        roleInfoView.m_roleMp.TweenValue(BrinoVex.HotSingleton<PlayerModel>.Ins.GetAttributes().Mp, 0.2f);
        roleInfoView.m_roleMp.max = BrinoVex.HotSingleton<PlayerModel>.Ins.GetAttributes().MaxMp;
        refreshRedPoint();
    }

    private void refreshRedPoint()
    {
        // The red point shows if any one holds: free attribute points above 0, an HP/MP pool item
        // in the bag, or a pending skin/aura red.
        roleInfoView.m_redpoint.visible = BrinoVex.HotSingleton<PlayerModel>.Ins.PlayerData.GetAttributes().Freepoint > 0 || BrinoVex.HotSingleton<BagModel>.Ins.CheckHasHpAndMpPoolItem() || BrinoVex.HotSingleton<PlayerModel>.Ins.GetRoleSkinAndAuraRed();
    }

    public void BattleEnd()
    {
        isGame = false;
        // Reloads both pets from PetModel, replacing the SoulPetModel battle pet shown during
        // battle type 46.
        UpdatePetInfo();
    }

    private void UpdatePetInfo()
    {
        // 获取出战宠
        PetData _pet = BrinoVex.HotSingleton<PetModel>.Ins.getBattlePet();
        _RefreshPetItem(_pet, roleInfoView.m_cnt_pet, ref oldExp);
        // 获取骑乘宠
        PetData _ridePet = BrinoVex.HotSingleton<PetModel>.Ins.getRidePet();
        _RefreshPetItem(_ridePet, roleInfoView.m_cnt_petRide, ref rideOldExp);
    }

    // 刷新宠物数据
    public void UpdateBattlePetInfo()
    {
        if (BrinoVex.HotSingleton<Hot_BattleMgr>.Ins.BattleType == 46)
        {
            // Goes through _RefreshDataAndView with isBattlePetUpdate false, so the battle pet's
            // HP is synced from battlePetHP.
            _RefreshDataAndView();
        }
        else
        {
            PetData _pet = BrinoVex.HotSingleton<PetModel>.Ins.getBattlePet();
            _RefreshPetItem(_pet, roleInfoView.m_cnt_pet, ref oldExp);

            PetData _ridePet = BrinoVex.HotSingleton<PetModel>.Ins.getRidePet();
            _RefreshPetItem(_ridePet, roleInfoView.m_cnt_petRide, ref rideOldExp);
        }
    }

    /// <summary>
    /// oldExpRecord is the caller's field, passed by ref so the next call compares against the EXP
    /// drawn this time.
    /// </summary>
    private void _RefreshPetItem(PetData _pet, UI_CntPetHead _cntPet, ref long oldExpRecord)
    {
        var c = (_cntPet.m_petItem as UI_PetHendShow);
        //设置品质 选择控制器 品质
        if (_pet != null)
        {
            //设置是否显示gribad
            c.m_showPetHeadCon.selectedIndex = 1;//是否显示 gribad 0 不显示 1显示
            c.m_isShowNumCon.selectedIndex = 0;//是否显示数量 0 不显示 1显示
            // The quality controller page is the pet's petQuality from its enemy-base config.
            c.m_qualityCon.selectedIndex = BrinoVex.HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(_pet.EnemyBaseId).petQuality;
            c.icon = FGUIUtils.GetLoaderUrl("UI_Public", BrinoVex.HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(_pet.EnemyBaseId).icon_pethead);
            int hpVal = _pet.GetAttrValue(ConfigDefinitionVO.hp);
            _cntPet.m_petHp.TweenValue(hpVal, 0.2f);
            _cntPet.m_petHp.max = _pet.GetAttrValue(ConfigDefinitionVO.maxHp);
            long currExp = _pet.Exp;
            long maxExp = (long)BrinoVex.HotSingleton<ConfigExpMgr>.Ins.getVO(_pet.Level).exp;
            // Worked example: Exp 250 with a level requirement of 1000 gives 25.0 percent.
            float expValue = (((float)currExp / (float)maxExp) * 100f);
            _cntPet.m_petMp.titleType = ProgressTitleType.Percent;
            // When EXP fell below the recorded value, for example recorded 900 and now 50 against
            // 1000, the bar tweens to 1, snaps to 0, then tweens to 5.
            if (oldExpRecord > currExp)
            {
                _cntPet.m_petMp.TweenValue(1, 0.2f).OnComplete(() =>
                {
                    _cntPet.m_petMp.value = 0;
                    _cntPet.m_petMp.TweenValue(expValue, 0.2f);
                });
            }
            else
            {
                _cntPet.m_petMp.TweenValue(expValue, 0.2f);
            }
            // The record starts at 0, so the first draw always takes the plain tween branch.
            oldExpRecord = currExp;
            // Language string 30037 is formatted with transmigration first, then level.
            _cntPet.m_petLv.text = string.Format(FGUIUtils.GetStringByLangID(30037), _pet.Transmigration, _pet.Level);
        }
        else
        {
            //设置是否显示gribad
            c.m_qualityCon.selectedIndex = 0;
            c.m_showPetHeadCon.selectedIndex = 0;
            _cntPet.m_petHp.value = 0;
            _cntPet.m_petHp.max = 100;
            _cntPet.m_petMp.titleType = ProgressTitleType.Percent;
            _cntPet.m_petMp.value = 0;
            _cntPet.m_petLv.text = "";
        }
    }

    public void UpdateBattleRoleHpMp()
    {
        UpdateRoleInfo();
    }

    private void OnRoleHeadClick(EventContext context)
    {
        WindowManager.Instance.Open<RoleWindow>();
    }

    private void onClickPetHead()
    {
        // When the iOS check is true, pet head clicks do nothing.
        if (BrinoVex.HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
        {
            return;
        }
        // Opens the pet window only outside battle type 46 or after BattleEnd has cleared isGame,
        // and only if the Pet function check passes.
        if (BrinoVex.HotSingleton<Hot_BattleMgr>.Ins.BattleType != 46 || !isGame)
        {
            if (BrinoVex.HotSingleton<GameCondition.FunctionManager>.Ins.CheckFunction(GameCondition.FunctionType.Pet, true))
            {
                WindowManager.Instance.Open<PetNewWindow>();
            }
        }
    }

    private void RenderBuffTipsItem(int index, GObject itemObj)
    {
        UI_ComBuffitem _item = itemObj as UI_ComBuffitem;
        // The index points into PlayerModel.BuffList; if the buff has no config, the item's icon
        // is not set.
        ConfigBuffVO _cfg = BrinoVex.HotSingleton<ConfigBuffMgr>.Ins.getVO(BrinoVex.HotSingleton<PlayerModel>.Ins.BuffList[index].Id);
        if (_cfg != null)
        {
            _item.m_icon.url = FGUIUtils.GetLoaderUrl("UI_Public", _cfg.image);
        }
    }

    private void onClickBuffState()
    {
        mBuffTranCtrl.selectedIndex = mBuffTranCtrl.selectedIndex == 1 ? 0 : 1;
    }

    private void onClickBuffTipsItem()
    {
        // Sends a buff refresh request through thingProxy, then opens the buff tips popup with the
        // current BuffList.
        BrinoVex.HotSingleton<ProxyMgr>.Ins.thingProxy.ReqUpdateBuffers();
        BrinoVex.HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.BuffTips, TipsType.NormalItem, BrinoVex.HotSingleton<PlayerModel>.Ins.BuffList);
    }

    private UI_RoleInfoViewNew roleInfoView;

    private HeadButton headBtn;
    private Transition mBuffTran;
    private Controller mBuffTranCtrl;
    /// <summary>
    /// True from a type-46 refresh until BattleEnd.
    /// </summary>
    private bool isGame = false;
    private long oldExp = 0;//出战宠旧经验
    private long rideOldExp = 0;//骑乘宠旧经验

    /// <summary>
    /// 军团信息更新
    /// </summary>
    public void UpdateCamp()
    {
        var ackChiefMyInfo = BrinoVex.HotSingleton<ChiefModel>.Ins.ackChiefMyInfo;
        // No chief info or ChiefId 0 hides the camp icon.
        if (ackChiefMyInfo == null || ackChiefMyInfo.ChiefId == 0)
        {
            roleInfoView.m_campIcon.visible = false;
        }
        else {
            roleInfoView.m_campIcon.visible = true;
            // ChiefId maps to controller page ChiefId minus 1, so ChiefId 1 selects page 0.
            roleInfoView.m_campCtr.selectedIndex = ackChiefMyInfo.ChiefId-1;
        }
    }
}
