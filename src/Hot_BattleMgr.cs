using System.Collections.Generic;
using Google.Protobuf.Collections;
using ILGame;
using BrinoVex;
using GameStone;
using ProtoVO;

/// <summary>
/// The hot-update half of a battle: the unit table (Hptab), the round, the commands built from the
/// server's round messages, the battle reports and the player's command choice.
/// </summary>
public class Hot_BattleMgr : HotSingleton<Hot_BattleMgr>
{
    private Dictionary<int, BattleRoundUnitData> m_hptab = new Dictionary<int, BattleRoundUnitData>();
    private Dictionary<int, List<string>> m_battleReports = new Dictionary<int, List<string>>();
    private Dictionary<int, AckBattleUnitOrderInfo> m_orderInfos = new Dictionary<int, AckBattleUnitOrderInfo>();
    private Dictionary<int, bool> m_actionStates = new Dictionary<int, bool>();
    private BattleCommandQueue m_commandData = new BattleCommandQueue();
    private AttackCommandProcessor m_attackProcessor;
    private SpellCommandProcessor m_spellProcessor;
    private CommonCommandProcessor m_commonProcessor;
    private EscapeCommandProcessor m_escapeProcessor;
    private PetSkillCommandProcessor m_petSkillProcessor;
    private PetEnterCommandProcessor m_petEnterProcessor;
    private PetOutCommandProcessor m_petOutProcessor;

    // The command waiting for a target tap: command, magic type, skill or item id, and its position.
    private int m_selectCommand = -1;
    private int m_selectMagicType;
    private int m_selectId;
    private int m_selectPos;
    private bool m_roleCanAction;
    private bool m_petCanAction;
    private int m_petIndex;
    private int m_petBattleCount;
    private List<int> m_callPetList = new List<int>();
    private AckBattleQuit m_lastQuit;
    private bool m_isEquipBattle;
    // The battle view has loaded this battle (BattleMgrCallBack): the server is asked for its rounds.
    private bool m_viewLoaded;

    public Dictionary<int, BattleRoundUnitData> Hptab { get { return m_hptab; } }
    public BattleCommandQueue BattleCommandData { get { return m_commandData; } }
    public Dictionary<int, List<string>> GetBattleReports { get { return m_battleReports; } }

    public int CurrentBattleId;
    public int CurrentSpecialBattleId;
    public int BattleType;
    public int NowBoud;
    public int MaxLimitRound;
    public int MaxRecordRound;
    public int Srcindex;
    public int AttackCount;
    public int UIBtnState;
    public bool PlayerIsDeath;
    public bool IsExit;
    public bool IsoverAddCommand;
    public bool IsupdateUnitData;
    public bool IsBattleunderway;
    public bool IsBattleOverSelect;
    public bool IsBattlePause;
    public Dictionary<int, int> Fleeindextab = new Dictionary<int, int>();
    public List<int> DeathFlags = new List<int>();
    public List<int> NoCallPetList = new List<int>();
    // Buff ids per unit index at the start of the round, and the rounds each buff was saved in.
    public Dictionary<int, List<int>> OldBuffDic = new Dictionary<int, List<int>>();
    public Dictionary<int, List<int>> BoutSaveBuffDic = new Dictionary<int, List<int>>();

    /// <summary>
    /// The round that the current commands belong to.
    /// </summary>
    public int NowBattleBound { get { return NowBoud; } }

    protected override void Init()
    {
        m_attackProcessor = new AttackCommandProcessor(this);
        m_spellProcessor = new SpellCommandProcessor(this);
        m_commonProcessor = new CommonCommandProcessor(this);
        m_escapeProcessor = new EscapeCommandProcessor(this);
        m_petSkillProcessor = new PetSkillCommandProcessor(this);
        m_petEnterProcessor = new PetEnterCommandProcessor(this);
        m_petOutProcessor = new PetOutCommandProcessor(this);
        XSingleton<BattleMgr>.Singleton.onPressSelect = OnPressSelect;
        EventDispatcher.AddEventListener(EventID.BattleMgrCallBack, OnBattleViewLoaded);
    }

    /// <summary>
    /// The battle view is up: the server is told that the battle has loaded and sends the first
    /// round's count-down. A watcher only looks on.
    /// </summary>
    private void OnBattleViewLoaded()
    {
        m_viewLoaded = IsBattleunderway && !HotSingleton<SettingModel>.Ins.IsWatchBattle;
        if (m_viewLoaded)
        {
            Singleton<BattleProxy>.Instance.reqBattleLoad(0, NowBoud);
        }
    }

    #region battle flow
    public void enterBattle(AckBattleEnter msg, bool isBattleState)
    {
        ResetBattle();
        CurrentBattleId = msg.BattleId;
        CurrentSpecialBattleId = msg.SpecialBattleId;
        BattleType = msg.BattleType;
        MaxLimitRound = msg.TotalRound;
        NowBoud = msg.Round;
        IsBattleunderway = true;
        HotSingleton<SettingModel>.Ins.SetBattleMatchState(msg.WatchState);

        long roleId = HotSingleton<PlayerModel>.Ins.PlayerData.RoleId;
        for (int i = 0; i < msg.Fighters.Count; i++)
        {
            if (msg.Fighters[i].RoleId == roleId)
            {
                Srcindex = msg.Fighters[i].Index;
                break;
            }
        }
        for (int i = 0; i < msg.Fighters.Count; i++)
        {
            ProtoVO.FighterInfo fighter = msg.Fighters[i];
            AddBattleUnitData(fighter, SetBattleUnitData(fighter));
            m_hptab[fighter.Index] = CreateUnit(fighter);
        }
        // The player's own pet stands five places after the player.
        if (m_hptab.ContainsKey(Srcindex + 5))
        {
            setBattlePetIndex(Srcindex + 5);
        }
        AddBattleReport(NowBoud, (int)BattleReportCommand.Enter, "", "", "");
        // The scene's fighters are up: the battle view and their head bars.
        EventID.ShowBattleView.gameEventNotifyAll();
        EventID.BattleHudInit.gameEventNotifyAll(XSingleton<BattleMgr>.Singleton.BattleUnits);
        EventID.BattleHudUpdate.gameEventNotifyAll(m_hptab);
    }

    /// <summary>
    /// A round's results: every attacker's entry becomes display commands and the unit table is
    /// brought up to date.
    /// </summary>
    public void sendCommand(AckBattleRoundCmd msg)
    {
        NowBoud = msg.Round;
        m_commandData.Clear();
        IsoverAddCommand = false;
        for (int i = 0; i < msg.AtkInfos.Count && !IsoverAddCommand; i++)
        {
            ProcessAtkInfo(msg.AtkInfos[i]);
        }
        for (int i = 0; i < msg.FighterVoList.Count; i++)
        {
            ProtoVO.FighterVo vo = msg.FighterVoList[i];
            BattleRoundUnitData unit;
            if (m_hptab.TryGetValue(vo.Index, out unit))
            {
                unit.hp = vo.Hp;
                unit.maxHp = vo.MaxHp;
                unit.mp = vo.Mp;
                unit.maxMp = vo.MaxMp;
            }
        }
        // The scene units show the hp that the round left.
        foreach (var pair in m_hptab)
        {
            GameStone.BattleUnit unit = XSingleton<BattleMgr>.Singleton.GetBattleUnit(pair.Key);
            if (unit != null && unit.data != null)
            {
                unit.data.hp = pair.Value.hp;
                unit.data.maxHp = pair.Value.maxHp;
            }
        }
        m_actionStates.Clear();
        EventID.BattleRoundStartPlay.gameEventNotifyAll();
        PlayRoundCommands();
        // A pet that came in gets its head bar with the others'.
        if (IsupdateUnitData)
        {
            IsupdateUnitData = false;
            EventID.BattleHudInit.gameEventNotifyAll(XSingleton<BattleMgr>.Singleton.BattleUnits);
        }
        EventID.BattleHudUpdate.gameEventNotifyAll(m_hptab);
        // The round has been shown: the server sends the next round's count-down, or the end.
        if (m_viewLoaded && IsBattleunderway && !IsExit)
        {
            Singleton<BattleProxy>.Instance.reqBattleLoad(1, NowBoud);
        }
    }

    /// <summary>
    /// Shows a round's commands in order (nothing is animated here): the units that the round left
    /// without hp are marked dead, and each command's follow-up runs.
    /// </summary>
    private void PlayRoundCommands()
    {
        foreach (var pair in m_hptab)
        {
            setBattleDieList(pair.Key, pair.Value.hp <= 0);
            // A unit knocked out of the fight leaves the scene.
            if (pair.Value.isStrikeDed)
            {
                XSingleton<BattleMgr>.Singleton.RemoveBattleUnit(pair.Key);
            }
        }
        PlayerIsDeath = DeathFlags.Contains(Srcindex);
        for (int i = 0; i < m_commandData.Actions.Count; i++)
        {
            foreach (GameStone.AttackListInfo info in m_commandData.Actions[i])
            {
                info.callbackFunc?.Invoke();
                // A caught monster, a pet gone back and a unit that fled leave the scene.
                if ((info.subCmd == (int)BattleSubCmd.capTrue && info.ext1 == 1) || (info.subCmd == (int)BattleSubCmd.inPet && !info.result))
                {
                    XSingleton<BattleMgr>.Singleton.RemoveBattleUnit(info.destIndex);
                }
                else if (info.subCmd == (int)BattleSubCmd.escape && info.result)
                {
                    XSingleton<BattleMgr>.Singleton.RemoveBattleUnit(info.srcIndex);
                }
            }
        }
    }

    /// <summary>
    /// Hands one attacker's entry to the processor of its command.
    /// </summary>
    public void ProcessAtkInfo(ProtoVO.AtkInfo data)
    {
        Dictionary<int, int> comand = new Dictionary<int, int>();
        switch ((SelectCommand)data.Command)
        {
            case SelectCommand.Attack:
                m_attackProcessor.Process(data, comand);
                break;
            case SelectCommand.Skill:
                m_spellProcessor.Process(data, comand);
                break;
            case SelectCommand.GetPet:
                m_commonProcessor.Process(data, comand, BattleSubCmd.capTrue);
                break;
            case SelectCommand.Defense:
                m_commonProcessor.Process(data, comand, BattleSubCmd.guard);
                break;
            case SelectCommand.Escape:
                m_escapeProcessor.Process(data, comand);
                break;
            case SelectCommand.PetSkill:
                m_petSkillProcessor.Process(data, comand);
                break;
            case SelectCommand.CallPetInOut:
                // A pet called in comes with its data; without it the fighting pet (five places after its owner) goes back.
                if (data.HurtInfos.Count > 0 && data.HurtInfos[0].PetInfo.Count > 0)
                {
                    m_petEnterProcessor.Process(data, comand);
                    AddBattleReport(NowBoud, (int)BattleReportCommand.PetIn, UnitName(data.AtkIndex), data.HurtInfos[0].PetInfo[0].Name, "");
                }
                else
                {
                    m_petOutProcessor.Process(data, comand);
                    AddBattleReport(NowBoud, (int)BattleReportCommand.PetOut, UnitName(data.AtkIndex), UnitName(data.AtkIndex + 5), "");
                    if (data.AtkIndex == Srcindex)
                    {
                        setBattlePetIndex(0);
                    }
                }
                break;
            case SelectCommand.UseItem:
                // An item heals as a spell does.
                m_spellProcessor.Process(data, comand);
                AddBattleReport(NowBoud, (int)BattleReportCommand.UseItemForOne, UnitName(data.AtkIndex), UnitName(data.DefIndex), "");
                break;
        }
    }

    private string UnitName(int index)
    {
        BattleRoundUnitData unit;
        return m_hptab.TryGetValue(index, out unit) ? unit.name : "";
    }

    public void battleTimeCallBack(AckBattleCountDown msg)
    {
        NowBoud = msg.Round;
        m_roleCanAction = msg.ActionRole;
        m_petCanAction = msg.ActionPet;
        IsBattleOverSelect = false;
        BattleRoundDetailData data = new BattleRoundDetailData();
        data.round = msg.Round;
        data.timer = msg.Time;
        EventID.BattleRoundRefresh.gameEventNotifyAll(data);
        // The order buttons open while the player or the pet has an order to give, unless auto
        // battle gives them; the pet's buttons when only the pet has.
        if ((isPlayerCanAction() || isPetCanAction()) && !HotSingleton<SettingModel>.Ins.IsAutoFight)
        {
            EventID.BattleCommandOpen.gameEventNotifyAll();
            if (!isPlayerCanAction())
            {
                EventID.BattleOpenPetSkillPanel.gameEventNotifyAll();
            }
        }
        else
        {
            EventID.BattleCommandClose.gameEventNotifyAll(0);
        }
    }

    public void SetBattleRoundState(AckBattleRoundState msg)
    {
        NowBoud = msg.Round;
        for (int i = 0; i < msg.Fighters.Count; i++)
        {
            m_hptab[msg.Fighters[i].Index] = CreateUnit(msg.Fighters[i]);
        }
        EventID.BattleHudUpdate.gameEventNotifyAll(m_hptab);
    }

    public void SetBattlePause(AckBattlePause msg)
    {
        IsBattlePause = msg.PauseFight;
    }

    /// <summary>
    /// Shows the rewards of the player's side: the exp, then the items won.
    /// </summary>
    public void showBattleGetAward(AckBattleQuit msg)
    {
        m_lastQuit = msg;
        for (int i = 0; i < msg.AwardInfos.Count; i++)
        {
            ProtoVO.FighterAwardInfo award = msg.AwardInfos[i];
            if (award.Exp > 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(156003) + " +" + award.Exp);
            }
            List<int> items = new List<int>(award.ItemInfoList);
            if (items.Count > 1)
            {
                HotSingleton<TipsMgr>.Ins.ShowRewardTips(items);
            }
        }
    }

    /// <summary>
    /// Leaves the battle (a null message: an escape): the view and the scene's fighters go, the map
    /// is back, then the result.
    /// </summary>
    public void exitBattle(AckBattleQuit msg)
    {
        if (!IsBattleunderway)
        {
            return;
        }
        IsBattleunderway = false;
        EventID.HideBattleView.gameEventNotifyAll();
        ResetBattle();
        XSingleton<BattleMgr>.Singleton.RemoveAllBattleUnit();
        HotSingleton<SettingModel>.Ins.SetBattleState(false);
        HotSingleton<SettingModel>.Ins.SetBattleMatchState(false);
        HotSingleton<SettingModel>.Ins.SetBattleSaveState(false);
        EventID.BattleExit.gameEventNotifyAll();
        // The client has left the battle scene (the server may meet the next enemies in place).
        Singleton<BattleProxy>.Instance.ReqBattleExit();
        if (msg != null)
        {
            showBattleGetAward(msg);
        }
    }

    public void escapeCallBack()
    {
        // The escape's quit (807) may have left this battle already, and a new one begun.
        if (IsExit)
        {
            exitBattle(null);
        }
    }

    public void teammateEscapeCallBack(int index, bool isOffline)
    {
        // A fled teammate (and its mount or pet) leaves the unit table.
        m_hptab.Remove(index);
        if (!isOffline)
        {
            m_hptab.Remove(index + BattleProcessHelp.MAX_BATTLE_ER);
        }
        EventID.BattleHudUpdate.gameEventNotifyAll(m_hptab);
    }

    public void battleEquip(bool state)
    {
        m_isEquipBattle = state;
    }

    public void exitBattleEquip()
    {
        m_isEquipBattle = false;
    }

    public void equipBattleCentreEquip()
    {
        m_isEquipBattle = true;
    }

    public bool IsBattleAnimationPlaying()
    {
        return m_commandData.Count > 0 && !IsBattleOverSelect;
    }
    #endregion

    #region units
    public GameStone.BattleUnitData SetBattleUnitData(ProtoVO.FighterInfo info)
    {
        GameStone.BattleUnitData data = new GameStone.BattleUnitData();
        data.index = info.Index;
        data.uId = info.Uid;
        data.name = info.Name;
        data.kind = info.Kind;
        data.ani = info.Ani;
        data.isPlayer = info.Index == Srcindex;
        data.selfSide = Srcindex < 20 ? 1 : 2;
        data.hp = info.Hp;
        data.maxHp = info.MaxHp;
        data.earth = info.Earth;
        data.water = info.Water;
        data.fire = info.Fire;
        data.wind = info.Wind;
        return data;
    }

    public void AddBattleUnitData(ProtoVO.FighterInfo info, GameStone.BattleUnitData data)
    {
        XSingleton<BattleMgr>.Singleton.AddBattleUnitData(data);
    }

    private BattleRoundUnitData CreateUnit(ProtoVO.FighterInfo info)
    {
        BattleRoundUnitData unit = new BattleRoundUnitData();
        unit.index = info.Index;
        unit.name = info.Name;
        unit.kind = info.Kind;
        unit.level = info.Level;
        unit.roleId = info.RoleId;
        unit.ani = info.Ani;
        unit.roleIcon = info.Icon;
        unit.hp = info.Hp;
        unit.maxHp = info.MaxHp;
        unit.mp = info.Mp;
        unit.maxMp = info.MaxMp;
        unit.petHp = info.PetHp;
        unit.PetMaxHp = info.PetMaxHp;
        unit.isShowHpMp = true;
        unit.setRunesData(info.RuneList);
        setNowBattleUnitProperty(unit, info.Kind, info.Earth, info.Water, info.Wind, info.Fire);
        return unit;
    }

    /// <summary>
    /// The first two non-zero elements become the unit's shown elements, with their points.
    /// </summary>
    public void setNowBattleUnitProperty(BattleRoundUnitData unit, int kind, int earth, int water, int wind, int fire)
    {
        unit.attribute1.Clear();
        unit.propertyType1 = PropertyType.None;
        unit.propertyType2 = PropertyType.None;
        int[] values = { earth, water, wind, fire };
        PropertyType[] types = { PropertyType.Earth, PropertyType.Water, PropertyType.Wind, PropertyType.Fire };
        for (int i = 0; i < values.Length; i++)
        {
            if (values[i] <= 0)
            {
                continue;
            }
            unit.attribute1[types[i]] = values[i];
            if (unit.propertyType1 == PropertyType.None)
            {
                unit.propertyType1 = types[i];
            }
            else if (unit.propertyType2 == PropertyType.None)
            {
                unit.propertyType2 = types[i];
            }
        }
    }

    public void setBattleDieList(int index, bool isDeath)
    {
        if (isDeath)
        {
            if (!DeathFlags.Contains(index))
            {
                DeathFlags.Add(index);
            }
        }
        else
        {
            DeathFlags.Remove(index);
        }
        GameStone.BattleUnit unit = XSingleton<BattleMgr>.Singleton.GetBattleUnit(index);
        if (unit != null)
        {
            unit.isDead = isDeath;
        }
    }

    public void setBattlePetIndex(int index)
    {
        m_petIndex = index;
    }

    public bool judgePetIndexIsExist(int index)
    {
        return m_petIndex != 0 && m_petIndex == index;
    }

    public void buffEffectPanelShow(int index, bool isAdd, int buffId)
    {
        List<int> buffs;
        if (!OldBuffDic.TryGetValue(index, out buffs))
        {
            buffs = new List<int>();
            OldBuffDic[index] = buffs;
        }
        if (isAdd)
        {
            if (!buffs.Contains(buffId))
            {
                buffs.Add(buffId);
            }
        }
        else
        {
            buffs.Remove(buffId);
        }
    }

    public void TipsDispose(int tipsId)
    {
    }

    public void SetPetBattleCount(int count)
    {
        m_petBattleCount = count;
    }

    public void SetNoCallPetList(RepeatedField<int> list)
    {
        NoCallPetList.Clear();
        NoCallPetList.AddRange(list);
    }

    public void SetCallPetList(RepeatedField<int> list)
    {
        m_callPetList.Clear();
        m_callPetList.AddRange(list);
    }
    #endregion

    #region reports
    /// <summary>
    /// Adds one line to the round's report, from the report text of the command with the names
    /// filled in.
    /// </summary>
    public void AddBattleReport(int round, int command, string name1, string name2, string name3)
    {
        ConfigFightReportVO vo = HotSingleton<ConfigFightReportMgr>.Ins.getVO(command);
        if (vo == null)
        {
            return;
        }
        List<string> reports;
        if (!m_battleReports.TryGetValue(round, out reports))
        {
            reports = new List<string>();
            m_battleReports[round] = reports;
        }
        reports.Add(FGUIUtils.FormatStringByLangID(vo.FightReport, name1, name2, name3));
        if (round > MaxRecordRound)
        {
            MaxRecordRound = round;
        }
    }
    #endregion

    #region orders and actions
    public void SetBattleUnitActionState(AckBattleOpState msg)
    {
        for (int i = 0; i < msg.ActionTeammate.Count; i++)
        {
            m_actionStates[msg.ActionTeammate[i].AttrKey] = msg.ActionTeammate[i].AttrValue != 0;
        }
    }

    public bool GetActionState(int index)
    {
        bool state;
        return m_actionStates.TryGetValue(index, out state) && state;
    }

    public void SetBattleUnitJobOrderInfo(AckBattleUnitOrderInfo msg)
    {
        m_orderInfos[msg.Index] = msg;
    }

    public void SetBattleAllOrderInfo(AckBattleAllOrderInfo msg)
    {
        m_orderInfos.Clear();
        for (int i = 0; i < msg.Infos.Count; i++)
        {
            m_orderInfos[msg.Infos[i].Index] = msg.Infos[i];
        }
    }

    public AckBattleUnitOrderInfo GetOrderInfo(int index)
    {
        AckBattleUnitOrderInfo info;
        m_orderInfos.TryGetValue(index, out info);
        return info;
    }

    public bool HasBattleOrder(int index)
    {
        AckBattleUnitOrderInfo info = GetOrderInfo(index);
        return info != null && info.Order > 0;
    }

    public string GetBattleUnitOrderText(int index)
    {
        AckBattleUnitOrderInfo info = GetOrderInfo(index);
        if (info == null)
        {
            return "";
        }
        ConfigBattleCmdTypeVO vo = HotSingleton<ConfigBattleCmdTypeMgr>.Ins.getVO(info.Order);
        return vo != null ? FGUIUtils.GetStringByLangID(vo.commandname) : "";
    }

    public bool isPlayerCanAction()
    {
        return m_roleCanAction && !GetActionState(Srcindex);
    }

    public bool isPetCanAction()
    {
        return m_petCanAction && m_petIndex != 0 && !GetActionState(m_petIndex);
    }

    public void SetUIBtnState(int state)
    {
        UIBtnState = state;
    }

    /// <summary>
    /// False while the special or story battle being fought does not allow auto battle this round.
    /// </summary>
    public bool CheckAutoBattle()
    {
        if (CurrentSpecialBattleId <= 0)
        {
            return true;
        }
        int autoBattle;
        List<int> couldAuto;
        ConfigSpecialEncountersVO vo = ConfigSpecialEncountersMgr.Ins.getVO(CurrentSpecialBattleId);
        if (vo != null)
        {
            autoBattle = vo.autoBattle;
            couldAuto = vo.couldAuto;
        }
        else
        {
            ConfigMainStoryBattleVO storyVo = ConfigMainStoryBattleMgr.Ins.getVO(CurrentSpecialBattleId);
            if (storyVo == null)
            {
                return true;
            }
            autoBattle = storyVo.autoBattle;
            couldAuto = storyVo.couldAuto;
        }
        if (autoBattle != 0 && NowBattleBound == 1)
        {
            return false;
        }
        if (couldAuto != null && couldAuto.Count > 1 && couldAuto[0] != 0 && (couldAuto[1] == 0 || NowBattleBound <= couldAuto[1]))
        {
            return false;
        }
        return true;
    }

    public void CheckSpriteGuide(SpriteGuideType type)
    {
        HotSingleton<SpriteGuideModel>.Ins.HandleSpriteGuideEvent(type, NowBattleBound);
    }
    #endregion

    #region commands
    /// <summary>
    /// Waits for a tap on a target; the tap sends the command.
    /// </summary>
    public void BeginSelectBattleTarget(int command, int magicType, int id, int pos)
    {
        m_selectCommand = command;
        m_selectMagicType = magicType;
        m_selectId = id;
        m_selectPos = pos;
    }

    public void NoTargetBeginSelect(int command, int param)
    {
        endSelect();
        int petId = command == (int)SelectCommand.CallPetInOut ? param : 0;
        SendBattleCommand(Srcindex, command, 0, Srcindex, petId);
    }

    public void NoTargetPetSkillSend(int command, int skillId)
    {
        endSelect();
        SendBattleCommand(m_petIndex, command, skillId, m_petIndex, 0);
    }

    public void endSelect()
    {
        m_selectCommand = -1;
    }

    public void cancelBattleMes()
    {
        Singleton<BattleProxy>.Instance.reqBattleCmdCancel(Srcindex, NowBoud);
    }

    public void receiveBattleRoundCmdSuccess(AckBattleRoundCmdSuccess msg)
    {
        m_actionStates[msg.Index] = true;
        IsBattleOverSelect = !isPlayerCanAction() && !isPetCanAction();
        if (IsBattleOverSelect)
        {
            EventID.BattleCommandClose.gameEventNotifyAll(0);
        }
        else if (msg.Index == Srcindex)
        {
            // The player's order is in: the pet's order next.
            EventID.BattleOpenPetSkillPanel.gameEventNotifyAll();
        }
        EventID.UpdateBattleCommandStatus.gameEventNotifyAll();
    }

    public void receiveBattleCallBack(BattleCmdCancelResp resp)
    {
        if (resp.state)
        {
            m_actionStates[resp.index] = false;
            IsBattleOverSelect = false;
            EventID.BattleCommandOpen.gameEventNotifyAll();
        }
    }

    private void OnPressSelect(int type, GameStone.BattleUnit unit)
    {
        if (m_selectCommand < 0)
        {
            return;
        }
        int command = m_selectCommand;
        // Pet commands are sent for the battle pet, all others for the player's own unit.
        int fighter = command == (int)SelectCommand.PetAttack ? m_petIndex : Srcindex;
        endSelect();
        SendBattleCommand(fighter, command, m_selectId, unit.index, 0);
    }

    private void SendBattleCommand(int fighterIndex, int command, int skillId, int tarIndex, int petId)
    {
        ReqBattleRoundCmd req = new ReqBattleRoundCmd();
        req.FighterIndex = fighterIndex;
        req.Command = command;
        req.SkillId = skillId;
        req.TarIndex = tarIndex;
        req.PetId = petId;
        req.Round = NowBoud;
        Singleton<BattleProxy>.Instance.reqBattleCmd(req);
    }
    #endregion

    private void ResetBattle()
    {
        m_hptab.Clear();
        m_battleReports.Clear();
        m_orderInfos.Clear();
        m_actionStates.Clear();
        m_commandData.Clear();
        Fleeindextab.Clear();
        DeathFlags.Clear();
        OldBuffDic.Clear();
        BoutSaveBuffDic.Clear();
        CurrentBattleId = 0;
        CurrentSpecialBattleId = 0;
        Srcindex = 0;
        AttackCount = 0;
        MaxRecordRound = 0;
        m_petIndex = 0;
        m_viewLoaded = false;
        PlayerIsDeath = false;
        IsExit = false;
        IsBattlePause = false;
        IsBattleOverSelect = false;
        endSelect();
    }
}
