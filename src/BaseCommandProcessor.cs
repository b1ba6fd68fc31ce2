/*
 * Holds the per-hit rules shared by the command processors. Each helper reads one or more
 * attribute keys from an index-to-value map built from a hurt entry, writes display fields on the
 * command record, and changes the HP, MP and death state of units held in the battle manager's
 * Hptab. Callers build the map first and then call the helpers for the current target; order
 * matters, because later helpers overwrite fields that earlier ones set. Healing and damage are
 * clamped to the unit's maximum and to 0, several zero amounts are stored as -1, and side queries
 * put indices below 20 on side 1.
 */
using System.Collections.Generic;
using ILGame;
using BrinoVex;

public abstract class BaseCommandProcessor
{
    protected Hot_BattleMgr battleMgr;

    public BaseCommandProcessor(Hot_BattleMgr mgr)
    {
        battleMgr = mgr;
    }

    protected virtual void InitializeCommandData(GameStone.AttackListInfo commandData, ProtoVO.AtkInfo data, ProtoVO.HurtInfo hurtInfo)
    {
        commandData.nono = data.Nono;
        // nowbout is taken from NowBattleBound here, while CommonCommandProcessor sets it from
        // NowBoud itself.
        commandData.nowbout = battleMgr.NowBattleBound;
    }

    /// <summary>
    /// A 416 value replaces the target index with the guardian's, so damage applied afterwards hits
    /// the guardian; without 416 the index is unchanged.
    /// </summary>
    protected void UpdateGuardianDestIndex(Dictionary<int, int> cacheextMap, ref int newdestIndex)
    {
        if (cacheextMap.ContainsKey(416))
        {
            newdestIndex = cacheextMap[416];
        }
    }

    /// <summary>
    /// A 420 value of 2 turns the hit into healing through isabsorb, 3 sends it back to the unit in
    /// 301, and any other value changes neither output.
    /// </summary>
    protected void UpdateMirrorAgainstDestIndex(Dictionary<int, int> cacheextMap, ref int newdestIndex, ref bool isabsorb)
    {
        if (cacheextMap.ContainsKey(420))
        {
            if (cacheextMap[420] == 2)
            {
                isabsorb = true;
            }

            if (cacheextMap[420] == 3)
            {
                newdestIndex = cacheextMap[301];
            }
        }
    }

    /// <summary>
    /// Key 423 restores MP, capped at maxMp: mp 80, maxMp 100 and 423 = 30 leave 100. damageMp and
    /// isPlusMp = 1 are set even when the unit is not in Hptab, and an amount of 0 is stored as -1.
    /// </summary>
    protected void UpdateAddMpDestIndex(
        GameStone.AttackListInfo commandData,
        Dictionary<int, int> cacheextMap,
        int newdestIndex)
    {
        var Hptab = battleMgr.Hptab;
        if (cacheextMap.ContainsKey(423))
        {
            commandData.damageMp = cacheextMap[423];
            commandData.isPlusMp = 1;
            if (Hptab.ContainsKey(newdestIndex))
            {
                Hptab[newdestIndex].mp = Hptab[newdestIndex].mp + commandData.damageMp;
                if (Hptab[newdestIndex].mp >= Hptab[newdestIndex].maxMp)
                {
                    Hptab[newdestIndex].mp = Hptab[newdestIndex].maxMp;
                }
            }

            if (commandData.damageMp == 0)
            {
                commandData.damageMp = -1;
            }
        }
    }

    /// <summary>
    /// Key 410 heals hp up to maxHp and clears the unit's death flag whenever hp ends above 0;
    /// isbloodSkill marks the command as a heal.
    /// </summary>
    protected void UpdatePeopleAddBloodDestIndex(
        GameStone.AttackListInfo commandData,
        Dictionary<int, int> cacheextMap,
        int newdestIndex)
    {
        var Hptab = battleMgr.Hptab;
        if (cacheextMap.ContainsKey(410))
        {
            commandData.isbloodSkill = 1;
            commandData.damage = cacheextMap[410];
            if (Hptab.ContainsKey(newdestIndex))
            {
                Hptab[newdestIndex].hp = Hptab[newdestIndex].hp + commandData.damage;
                if (Hptab[newdestIndex].hp >= Hptab[newdestIndex].maxHp)
                {
                    Hptab[newdestIndex].hp = Hptab[newdestIndex].maxHp;
                }

                if (Hptab[newdestIndex].hp > 0)
                {
                    battleMgr.setBattleDieList(newdestIndex, false);
                }
            }
        }
    }

    /// <summary>
    /// Key 411 heals petHp up to PetMaxHp; the revive check reads the owner's hp, not petHp.
    /// </summary>
    protected void UpdatePetAddBloodDestIndex(
        GameStone.AttackListInfo commandData,
        Dictionary<int, int> cacheextMap,
        int newdestIndex)
    {
        var Hptab = battleMgr.Hptab;
        if (cacheextMap.ContainsKey(411))
        {
            commandData.isbloodSkill = 1;
            commandData.petdamage = cacheextMap[411];
            if (Hptab.ContainsKey(newdestIndex))
            {
                Hptab[newdestIndex].petHp = Hptab[newdestIndex].petHp + commandData.petdamage;
                if (Hptab[newdestIndex].petHp >= Hptab[newdestIndex].PetMaxHp)
                {
                    Hptab[newdestIndex].petHp = Hptab[newdestIndex].PetMaxHp;
                }

                if (Hptab[newdestIndex].hp > 0)
                {
                    battleMgr.setBattleDieList(newdestIndex, false);
                }
            }
        }
    }

    /// <summary>
    /// Key 407 is copied to ext1; a value of 1 sets the target's hp to 0 without touching the death
    /// list, and CommonCommandProcessor reports 109 for it.
    /// </summary>
    protected void UpdateCatchResultDestIndex(
        GameStone.AttackListInfo commandData,
        Dictionary<int, int> cacheextMap,
        int newdestIndex)
    {
        var Hptab = battleMgr.Hptab;
        if (cacheextMap.ContainsKey(407))
        {
            commandData.ext1 = cacheextMap[407];
            if (commandData.ext1 == 1 && Hptab.ContainsKey(newdestIndex))
            {
                Hptab[newdestIndex].hp = 0;
            }
        }
    }

    protected void UpdateCounterDefense(GameStone.AttackListInfo commandData, Dictionary<int, int> cacheextMap)
    {
        if (cacheextMap.ContainsKey(412))
        {
            commandData.attackTypeTwo = getAttriType(412);
        }
    }

    /// <summary>
    /// Called after UpdateCounterDefense, so 420 values 2, 3 and 4 replace the counter type with
    /// 2048, 1024 and 4096.
    /// </summary>
    protected void UpdateMirrorAgainstDefense(GameStone.AttackListInfo commandData, Dictionary<int, int> cacheextMap)
    {
        if (cacheextMap.ContainsKey(420))
        {
            if (cacheextMap[420] == 2)
            {
                commandData.attackTypeTwo = 2048;
            }
            else if (cacheextMap[420] == 3)
            {
                commandData.attackTypeTwo = 1024;
            }
            else if (cacheextMap[420] == 4)
            {
                commandData.attackTypeTwo = 4096;
            }
        }
    }

    /// <summary>
    /// Key 421 drains MP, floored at 0. isplayerDuk = 1 and isPlusMp = -1 mark it apart from the
    /// restore in UpdateAddMpDestIndex, which sets isPlusMp to 1. The target index must be present
    /// in Hptab, as it is read without a check.
    /// </summary>
    protected void UpdatePlayerMp(
        GameStone.AttackListInfo commandData,
        Dictionary<int, int> cacheextMap,
        int targetIndex)
    {
        var Hptab = battleMgr.Hptab;
        if (cacheextMap.ContainsKey(421))
        {
            Hptab[targetIndex].mp -= cacheextMap[421];
            commandData.damageMp = cacheextMap[421];
            if (Hptab[targetIndex].mp <= 0)
            {
                Hptab[targetIndex].mp = 0;
            }
            if (commandData.damageMp == 0)
            {
                commandData.damageMp = -1;
            }

            commandData.isplayerDuk = 1;
            commandData.isPlusMp = -1;
        }
    }

    /// <summary>
    /// With 417 present the hit counts as buff damage: amounts go to buffDamage and petbuffDamage,
    /// are always subtracted whatever isabsorb says, and zeros become -1. Otherwise damage and
    /// petdamage are set and applied, as healing when isabsorb is true. Example: hp 50 and 401 = 20
    /// give 30, or 70 capped at maxHp when absorbing.
    /// </summary>
    protected void UpdateDamage(
        GameStone.AttackListInfo commandData,
        Dictionary<int, int> cacheextMap,
        int newdestIndex,
        bool isabsorb = false)
    {
        if (cacheextMap.ContainsKey(417))
        {
            UpdatePeopleAtkDamage(commandData, cacheextMap, true);
            UpdatePeopleHp(commandData, newdestIndex, commandData.buffDamage, false);
            ResetDamage(commandData, true);

            UpdatePetAtkDamage(commandData, cacheextMap, true);
            UpdatePetHp(commandData, newdestIndex, commandData.petbuffDamage, false);
            ResetPetDamage(commandData, true);
        }
        else
        {
            UpdatePeopleAtkDamage(commandData, cacheextMap, false);
            UpdatePetAtkDamage(commandData, cacheextMap, false);

            UpdatePeopleHp(commandData, newdestIndex, commandData.damage, isabsorb);
            UpdatePetHp(commandData, newdestIndex, commandData.petdamage, isabsorb);
        }
    }

    /// <summary>
    /// 401 wins over 403; with neither the amount is 0. The pet version below does the same with
    /// 402 over 404.
    /// </summary>
    protected void UpdatePeopleAtkDamage(GameStone.AttackListInfo commandData, Dictionary<int, int> cacheextMap, bool isBuffDamage = false)
    {
        int damage = 0;
        if (cacheextMap.ContainsKey(401))
        {
            damage = cacheextMap[401];
        }
        else if (cacheextMap.ContainsKey(403))
        {
            damage = cacheextMap[403];
        }

        if (isBuffDamage)
        {
            commandData.buffDamage = damage;
        }
        else
        {
            commandData.damage = damage;
        }
    }

    protected void UpdatePetAtkDamage(GameStone.AttackListInfo commandData, Dictionary<int, int> cacheextMap, bool isBuffDamage = false)
    {
        int damage = 0;
        if (cacheextMap.ContainsKey(402))
        {
            damage = cacheextMap[402];
        }
        else if (cacheextMap.ContainsKey(404))
        {
            damage = cacheextMap[404];
        }

        if (isBuffDamage)
        {
            commandData.petbuffDamage = damage;
        }
        else
        {
            commandData.petdamage = damage;
        }
    }

    /// <summary>
    /// A target missing from Hptab is left alone; damage lowers hp to no less than 0 and absorb
    /// raises it to no more than maxHp.
    /// </summary>
    protected void UpdatePeopleHp(GameStone.AttackListInfo commandData, int targetIndex, int damage, bool isAbsorb = false)
    {
        var Hptab = battleMgr.Hptab;
        if (Hptab.ContainsKey(targetIndex))
        {
            if (isAbsorb)
            {
                Hptab[targetIndex].hp = Hptab[targetIndex].hp + damage;
                if (Hptab[targetIndex].hp >= Hptab[targetIndex].maxHp)
                {
                    Hptab[targetIndex].hp = Hptab[targetIndex].maxHp;
                }
            }
            else
            {
                Hptab[targetIndex].hp = Hptab[targetIndex].hp - damage;
                if (Hptab[targetIndex].hp <= 0)
                {
                    Hptab[targetIndex].hp = 0;
                }
            }
        }
    }

    protected void UpdatePetHp(GameStone.AttackListInfo commandData, int targetIndex, int damage, bool isAbsorb = false)
    {
        var Hptab = battleMgr.Hptab;
        if (Hptab.ContainsKey(targetIndex))
        {
            if (isAbsorb)
            {
                Hptab[targetIndex].petHp = Hptab[targetIndex].petHp + damage;

                if (Hptab[targetIndex].petHp >= Hptab[targetIndex].PetMaxHp)
                {
                    Hptab[targetIndex].petHp = Hptab[targetIndex].PetMaxHp;
                }
            }
            else
            {
                Hptab[targetIndex].petHp = Hptab[targetIndex].petHp - damage;

                if (Hptab[targetIndex].petHp <= 0)
                {
                    Hptab[targetIndex].petHp = 0;
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when a damage key is present and ProcessKnockbackEffect applies. Otherwise
    /// it sets attackType to 1 (damage keys present) or 0 (none) and returns false, the same rule
    /// AttackCommandProcessor applies inline.
    /// </summary>
    protected bool HasKnockbackEffect(GameStone.AttackListInfo commandData, Dictionary<int, int> cacheextMap, int newdestIndex)
    {
        if (cacheextMap.ContainsKey(401) || cacheextMap.ContainsKey(403) || cacheextMap.ContainsKey(402) || cacheextMap.ContainsKey(404))
        {
            if (!BattleCommandUtils.ProcessKnockbackEffect(commandData, newdestIndex, battleMgr, cacheextMap))
            {
                commandData.attackType = 1;
            }
            else
            {
                return true;
            }
        }
        else
        {
            commandData.attackType = 0;
        }

        return false;
    }

    /// <summary>
    /// With no buffs, the buff fields are reset to 0. Otherwise each buff writes buffid, isbuffAdd
    /// and possibly callbackFunc, so the last buff handled wins. With needAdd false, added buffs
    /// are skipped entirely, panel update included. needEvent arms a callback for the global buffs
    /// 100002 to 100005, and an added global buff also writes report 113 with atkerName and the
    /// buff's translated name.
    /// </summary>
    protected void ShowBuffInfo(
        GameStone.AttackListInfo commandData,
        ProtoVO.HurtInfo hurtInfo,
        bool needEvent = false,
        int skillId = 0,
        string atkerName = "",
        bool needAdd = true)
    {
        if (hurtInfo.BuffInfos == null || hurtInfo.BuffInfos.Count == 0)
        {
            commandData.buffid = 0;
            commandData.isbuffAdd = 0;
            return;
        }

        for (int k = 0; k < hurtInfo.BuffInfos.Count; k++)
        {
            var buff = hurtInfo.BuffInfos[k];
            if (buff.AddOrRemove)
            {
                if (!needAdd)
                {
                    continue;
                }

                var buffvo = ConfigBuffMgr.GetIns().getVO(buff.BuffId);
                // The buff's animation id, or 0 when the config has no entry for it.
                commandData.buffid = buffvo != null ? buffvo.animation : 0;
                commandData.isbuffAdd = 1;
                string text = "";
                if (buffvo != null)
                {
                    text = FGUIUtils.GetStringByLangID(buffvo.name, true);
                }

                if (needEvent && (buff.BuffId == 100002 || buff.BuffId == 100003 || buff.BuffId == 100004 || buff.BuffId == 100005))
                {
                    // buff is declared inside the loop, so each callback keeps the buff it was
                    // made for.
                    commandData.callbackFunc = () =>
                    {
                        EventID.BattleGlobalBuffView.gameEventNotifyAll(true, buff.BuffId, skillId, buff.EndRound);
                    };

                    battleMgr.AddBattleReport(battleMgr.NowBoud, 113, atkerName, text, "");
                }
            }
            else
            {
                var buffvo = ConfigBuffMgr.GetIns().getVO(buff.BuffId);
                commandData.buffid = buffvo != null ? buffvo.animation : 0;
                // isbuffAdd is 1 for an added buff, 2 for a removed one and 0 when there are none.
                commandData.isbuffAdd = 2;
                if (needEvent)
                {
                    if (buff.BuffId == 100002 || buff.BuffId == 100003 || buff.BuffId == 100004 || buff.BuffId == 100005)
                    {
                        commandData.callbackFunc = () =>
                        {
                            EventID.BattleGlobalBuffView.gameEventNotifyAll(false, buff.BuffId, skillId, buff.EndRound);
                        };
                    }
                }
            }

            // Uses the command's destIndex, so callers must set it before calling.
            battleMgr.buffEffectPanelShow(commandData.destIndex, buff.AddOrRemove, buff.BuffId);
        }
    }

    /// <summary>
    /// Only the unit at battleMgr.Srcindex updates PlayerIsDeath; every call updates the die list.
    /// </summary>
    protected void SetPlayerDie(GameStone.AttackListInfo commandData, int newdestIndex, bool isDeath = true)
    {
        if (newdestIndex == battleMgr.Srcindex)
        {
            battleMgr.PlayerIsDeath = isDeath;
        }

        battleMgr.setBattleDieList(newdestIndex, isDeath);
    }

    protected void ResetDamage(GameStone.AttackListInfo commandData, bool isBuffDamage = true)
    {
        if (isBuffDamage)
        {
            if (commandData.buffDamage == 0)
            {
                commandData.buffDamage = -1;
            }
        }
        else
        {
            if (commandData.damage == 0)
            {
                commandData.damage = -1;
            }
        }
    }

    protected void ResetPetDamage(GameStone.AttackListInfo commandData, bool isBuffDamage = true)
    {
        if (isBuffDamage)
        {
            if (commandData.petbuffDamage == 0)
            {
                commandData.petbuffDamage = -1;
            }
        }
        else
        {
            if (commandData.petdamage == 0)
            {
                commandData.petdamage = -1;
            }
        }
    }

    /// <summary>
    /// Keys without a type (-1), and 309, 403 and 404, which their own switch cases handle, leave
    /// attackType unchanged.
    /// </summary>
    protected void ResetAttackType(GameStone.AttackListInfo commandData, int mapKey)
    {
        if (getAttriType(mapKey) != -1 && mapKey != 309 && mapKey != 403 && mapKey != 404)
        {
            commandData.attackType = getAttriType(mapKey);
        }
    }

    /// <summary>
    /// Maps an attribute key to an attack type flag; unlisted keys such as 301 and 302 give -1, and
    /// many listed keys give 0.
    /// </summary>
    public int getAttriType(int counter)
    {
        switch (counter)
        {
            case 309: return 8;
            case 401: return 0;
            case 402: return 0;
            case 403: return 0x10000;
            case 404: return 0x10000;
            case 405: return 32;
            case 406: return 32;
            case 407: return 0;
            case 408: return 0;
            case 410: return 0x800;
            case 411: return 0x800;
            case 412: return 16;
            case 413: return 0;
            case 414: return 0;
            case 416: return 512;
            case 417: return 0;
            case 418: return 0;
            case 419: return 0;
            case 420: return 0;
            case 421: return 0;
            case 422: return 0;
            case 423: return 0;
            case 424: return 64;
            case 425: return 0;
            default: return -1;
        }
    }

    /// <summary>
    /// Single targets give 1 or 2, group targets 3 or 4. Target 10 decides by side: with Srcindex 3
    /// (side 1), index 25 (side 2) gives 2 for one target and 4 for five. Index 0 with target 10,
    /// or a config matching no rule, gives -1.
    /// </summary>
    public int getTargetType(ConfigMagicVO configMagic, int index)
    {
        ConfigTargetVO target = ConfigTargetMgr.Ins.getVO(configMagic.target);

        if ((target.target == 1 || target.target == 2) && target.targetNum == 1) return 1;
        if (target.target == 3 && target.targetNum == 1) return 2;
        if (target.target == 10 && target.targetNum == 1 && index > 0)
        {
            int mySide = getSelfSide();
            int side = index < 20 ? 1 : 2;
            return mySide != side ? 2 : 1;
        }

        if (target.target == 2 && target.targetNum == 10) return 3;
        if (target.target == 3 && target.targetNum == 10) return 4;
        if (target.target == 10 && target.targetNum == 5 && index > 0)
        {
            int mySide = getSelfSide();
            int side = index < 20 ? 1 : 2;
            return mySide != side ? 4 : 3;
        }

        return -1;
    }

    /// <summary>
    /// Uses the first unit with a matching name: 1 for own side, 0 for the opponent, 2 when no unit
    /// matches or the match has index 0.
    /// </summary>
    public int getBattleUnitSide(string name)
    {
        int index = 0;
        foreach (var item in battleMgr.Hptab.Values)
        {
            if (item.name == name)
            {
                index = item.index;
                break;
            }
        }

        if (index == 0) return 2;
        int mySide = getSelfSide();
        int side = index < 20 ? 1 : 2;
        return mySide != side ? 0 : 1;
    }

    public int getSelfSide()
    {
        if (battleMgr.Srcindex < 20)
        {
            return 1;
        }

        return 2;
    }
}
