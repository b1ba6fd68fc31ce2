/*
 * Static helpers and extensions for battle commands: they read damage amounts from an attribute
 * map and apply them to a unit, decide and apply a knockback, fill a command's buff fields, and
 * look units up in the battle manager's Hptab by index. They keep no state of their own; every
 * change goes to the unit, command or manager passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILGame;
using BrinoVex;
using MainGame;

public static class BattleCommandUtils
{
    public const int ATTACK_TYPE_NORMAL = 0;
    /// <summary>
    /// 0x40 is 64 and 0x80 is 128; ProcessKnockbackEffect picks one of the two.
    /// </summary>
    public const int ATTACK_TYPE_KNOCKBACK_1 = 0x40;
    public const int ATTACK_TYPE_KNOCKBACK_2 = 0x80;
    public const int ATTACK_TYPE_DODGE = 32;

    /// <summary>
    /// Same ids as IsGlobalBuff and ShowBuffInfo test; RidePetKinds holds the kinds
    /// ProcessKnockbackEffect checks.
    /// </summary>
    public static readonly int[] GlobalBuffIds = {100002, 100003, 100004, 100005};
    public static readonly int[] RidePetKinds = {11, 14};

    /// <summary>
    /// 401 is preferred over 403 and 402 over 404; a 417 key makes the hit buff damage, which is
    /// subtracted even when isAbsorb is true.
    /// </summary>
    public static void ProcessDamageCalculation(
        GameStone.AttackListInfo commandData,
        Dictionary<int, int> cacheextMap,
        int targetIndex,
        BattleRoundUnitData targetUnit,
        bool isAbsorb = false)
    {
        int peopleDamage = 0;
        int petDamage = 0;
        bool isBuffDamage = cacheextMap.ContainsKey(417);

        if (cacheextMap.ContainsKey(401))
            peopleDamage = cacheextMap[401];
        else if (cacheextMap.ContainsKey(403))
            peopleDamage = cacheextMap[403];

        if (cacheextMap.ContainsKey(402))
            petDamage = cacheextMap[402];
        else if (cacheextMap.ContainsKey(404))
            petDamage = cacheextMap[404];

        UpdateUnitHealth(targetUnit, peopleDamage, petDamage, isAbsorb, isBuffDamage);
        SetCommandDamageData(commandData, peopleDamage, petDamage, isBuffDamage);
    }

    private static void UpdateUnitHealth(BattleRoundUnitData unit, int peopleDamage, int petDamage, bool isAbsorb, bool isBuffDamage)
    {
        if (unit == null) return;

        if (isBuffDamage)
        {
            unit.hp = Math.Max(0, unit.hp - peopleDamage);
            unit.petHp = Math.Max(0, unit.petHp - petDamage);
        }
        else if (isAbsorb)
        {
            unit.hp = Math.Min(unit.maxHp, unit.hp + peopleDamage);
            unit.petHp = Math.Min(unit.PetMaxHp, unit.petHp + petDamage);
        }
        else
        {
            unit.hp = Math.Max(0, unit.hp - peopleDamage);
            unit.petHp = Math.Max(0, unit.petHp - petDamage);
        }
    }

    public static bool ProcessKnockbackEffect(
        GameStone.AttackListInfo commandData,
        int targetIndex,
        Hot_BattleMgr battleMgr,
        Dictionary<int, int> cacheextMap)
    {
        // Needs the target in Hptab and key 424; otherwise it returns false and leaves attackType
        // to the caller.
        if (!battleMgr.Hptab.ContainsKey(targetIndex)) return false;

        if (!cacheextMap.ContainsKey(424)) return false;

        var unit = battleMgr.Hptab[targetIndex];
        int randomType = RandomHelper.RandomNumber(1, 3);
        // A result of 1 gives 0x40; any other value gives 0x80.
        commandData.attackType = randomType == 1 ? ATTACK_TYPE_KNOCKBACK_1 : ATTACK_TYPE_KNOCKBACK_2;
        unit.isStrikeDed = true;

        // For kind 11 or 14 the unit five indices up is also zeroed and marked; target 3 affects
        // 8. The target's own hp is not changed here.
        if (unit.kind == 11 || unit.kind == 14)
        {
            int pairedIndex = targetIndex + 5;
            if (battleMgr.Hptab.ContainsKey(pairedIndex))
            {
                battleMgr.Hptab[pairedIndex].hp = 0;
                battleMgr.Hptab[pairedIndex].isStrikeDed = true;
            }
        }

        return true;
    }

    public static void ProcessBuffInfo(GameStone.AttackListInfo commandData, ProtoVO.BuffInfo buff, int skillId = 0)
    {
        var buffvo = ConfigBuffMgr.GetIns().getVO(buff.BuffId);
        commandData.buffid = buffvo != null ? buffvo.animation : 0;
        // Unlike ShowBuffInfo, this sets the global-buff callback for both adds and removes, with
        // no needEvent switch and no report.
        commandData.isbuffAdd = buff.AddOrRemove ? 1 : 2;

        if (IsGlobalBuff(buff.BuffId))
        {
            commandData.callbackFunc = () =>
            {
                EventID.BattleGlobalBuffView.gameEventNotifyAll(
                    buff.AddOrRemove,
                    buff.BuffId,
                    skillId,
                    buff.EndRound
                );
            };
        }
    }

    private static bool IsGlobalBuff(int buffId)
    {
        return buffId == 100002 || buffId == 100003 || buffId == 100004 || buffId == 100005;
    }

    private static void SetCommandDamageData(GameStone.AttackListInfo commandData, int peopleDamage, int petDamage, bool isBuffDamage)
    {
    }

    public static bool ContainsKeyAndValue(this Dictionary<int, int> dict, int key, int value)
    {
        return dict.ContainsKey(key) && dict[key] == value;
    }

    public static BattleRoundUnitData GetUnitData(this Hot_BattleMgr mgr, int index)
    {
        if (!mgr.Hptab.ContainsKey(index)) return null;
        return mgr.Hptab[index];
    }

    public static string GetUnitName(this Hot_BattleMgr mgr, int index)
    {
        // Empty for a missing unit or a null name.
        return mgr.GetUnitData(index)?.name ?? "";
    }

    /// <summary>
    /// defName starts empty, so the result is the name at commandData.destIndex when that index
    /// differs from newsrcIndex, and empty when they match or the unit is missing.
    /// </summary>
    public static string GetDefName(GameStone.AttackListInfo commandData, Hot_BattleMgr mgr, int newsrcIndex)
    {
        string defName = "";

        if (!string.IsNullOrEmpty(defName))
        {
            string currentName = mgr.Hptab.ContainsKey(commandData.destIndex) ? mgr.Hptab[commandData.destIndex].name : "";
            if (!defName.Contains(currentName) && commandData.destIndex != newsrcIndex)
            {
                defName += "\u3001";
                defName += mgr.Hptab.ContainsKey(commandData.destIndex) ? mgr.Hptab[commandData.destIndex].name : "";
            }
        }
        else if (commandData.destIndex != newsrcIndex)
        {
            defName = mgr.Hptab.ContainsKey(commandData.destIndex) ? mgr.Hptab[commandData.destIndex].name : "";
        }

        return defName;
    }
}
