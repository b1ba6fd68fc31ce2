/*
 * Turns one attack packet into per-target command records for the battle manager and applies
 * damage, redirection, death and knockback to the shared unit table as it goes. Before the loop it
 * reads the first hurt entry's attacker and target to count an element advantage for the player
 * side. Then each hurt entry gets a fresh command from BattleCommandData.Create, which the
 * base-class helpers fill in a fixed order while the entry's attribute list is walked. Names
 * gathered in the loop feed the battle reports written after it, and HurtAdd closes the batch once
 * every entry is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MainGame;
using ILGame;

public class AttackCommandProcessor : BaseCommandProcessor
{
    public AttackCommandProcessor(Hot_BattleMgr mgr) : base(mgr) { }

    public void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand)
    {
        // An attack with no hurt entries creates no commands and writes no reports.
        if (data.HurtInfos.Count <= 0) return;

        int srcIndex = 0;
        int destIndex = 0;
        // While true, the first attribute of an entry gets its general attack type from
        // ResetAttackType. It is cleared after that first attribute, or earlier by cases that set
        // a final attackType (evade, death) so that type is not replaced.
        bool flag = true;
        var cacheextMap = new Dictionary<int, int>();
        bool isabsorb = false;
        string atkerName = "";
        string defName = "";
        // Index of the last unit found dead; -1 means none, and the final check also skips index
        // 0.
        int isDead = -1;

        // srcIndex and destIndex are still 0 at this point, so the source and target units for
        // the element-advantage count are read from the first hurt entry.
        var boutManager = GameStone.XSingleton<GameStone.BattleMgr>.Singleton;
        Utils.KeyValuePairs(cacheextMap, data.HurtInfos[0].ExtMap1);
        int atkIndex;
        int tgtIndex;
        cacheextMap.TryGetValue(301, out atkIndex);
        cacheextMap.TryGetValue(302, out tgtIndex);
        var atkUnit = boutManager.GetBattleUnit(atkIndex);
        var tgtUnit = boutManager.GetBattleUnit(tgtIndex);

        if (atkUnit != null && tgtUnit != null)
        {
            GameStone.BattleUnit myIndexBou = null;
            GameStone.BattleUnit oppoIndexBou = null;

            if (atkUnit.isPlayer)
            {
                myIndexBou = atkUnit;
                oppoIndexBou = tgtUnit;
            }
            else
            {
                myIndexBou = tgtUnit;
                oppoIndexBou = atkUnit;
            }

            if (myIndexBou.isPlayer)
            {
                var card = myIndexBou.data;
                var enemy = oppoIndexBou.data;
                // DiffAttack compares the player unit's earth, water, fire and wind against the
                // opponent's; a positive result raises AttackCount once per packet, not once per
                // hurt entry.
                if (BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.DiffAttack(card.earth, card.water, card.fire, card.wind, enemy.earth, enemy.water, enemy.fire, enemy.wind) > 0)
                {
                    battleMgr.AttackCount++;
                }
            }
        }

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            var hurtInfo = data.HurtInfos[i];
            var commandData = battleMgr.BattleCommandData.Create();
            cacheextMap.Clear();

            InitializeCommandData(commandData, data, hurtInfo);

            flag = true;
            isabsorb = false;
            // The map is rebuilt from the whole entry before the switch loop, so a handler can
            // read keys that come later in the same list, as case 302 does with 416, 420 and the
            // damage keys.
            Utils.KeyValuePairs(cacheextMap, hurtInfo.ExtMap1);

            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attrKey = hurtInfo.ExtMap1[j].AttrKey;
                int attrValue = cacheextMap[attrKey];

                switch (attrKey)
                {
                    case 301: // SourceIndex
                        commandData.srcIndex = attrValue;
                        // Here the source index is kept in destIndex, and atkerName keeps the
                        // first attacker seen across all entries.
                        destIndex = attrValue;
                        if (string.IsNullOrEmpty(atkerName))
                        {
                            atkerName = battleMgr.Hptab.ContainsKey(destIndex) ? battleMgr.Hptab[destIndex].name : "";
                        }
                        break;

                    case 302: // DestationIndex
                        commandData.destIndex = attrValue;
                        // GetDefName gets the attacker index held in destIndex and returns the
                        // target's name, or empty when target and attacker match; each 302
                        // overwrites defName, so the last entry decides report 102.
                        defName = BattleCommandUtils.GetDefName(commandData, battleMgr, destIndex);
                        srcIndex = attrValue;

                        // Guardian redirection runs before mirror handling, so a 420 value of 3
                        // wins: with 302 = 7, 416 = 12 and 301 = 3 the damage lands on unit 3. A
                        // 420 value of 2 makes the damage heal the final target.
                        UpdateGuardianDestIndex(cacheextMap, ref srcIndex);
                        UpdateMirrorAgainstDestIndex(cacheextMap, ref srcIndex, ref isabsorb);
                        UpdateDamage(commandData, cacheextMap, srcIndex, isabsorb);

                        // Death is checked on the unit that took the damage after redirection.
                        // With any damage key, knockback is tried (it needs 424) and attackType
                        // becomes 1 if it is not applied; with no damage key attackType is 0.
                        if (battleMgr.Hptab.ContainsKey(srcIndex))
                        {
                            if (battleMgr.Hptab[srcIndex].hp <= 0)
                            {
                                if (cacheextMap.ContainsKey(401) || cacheextMap.ContainsKey(403) || cacheextMap.ContainsKey(402) || cacheextMap.ContainsKey(404))
                                {
                                    if (!BattleCommandUtils.ProcessKnockbackEffect(commandData, srcIndex, battleMgr, cacheextMap))
                                    {
                                        commandData.attackType = 1;
                                    }
                                }
                                else
                                {
                                    commandData.attackType = 0;
                                }

                                // Clearing flag keeps ResetAttackType from replacing the death
                                // type chosen above.
                                flag = false;
                                SetPlayerDie(commandData, srcIndex, true);
                                isDead = srcIndex;
                            }
                            else
                            {
                                SetPlayerDie(commandData, srcIndex, false);
                            }
                        }
                        break;

                    case 309: // CounterAttack
                        // A value of 1 sets 8, but the next two calls may replace it: 412 sets 16,
                        // and a 420 value of 2, 3 or 4 sets 2048, 1024 or 4096.
                        if (attrValue == 1)
                        {
                            commandData.attackTypeTwo = 8;
                        }
                        UpdateCounterDefense(commandData, cacheextMap);
                        UpdateMirrorAgainstDefense(commandData, cacheextMap);
                        break;

                    case 412:
                        commandData.attackTypeTwo = getAttriType(attrKey);
                        break;

                    case 403:
                    case 404:
                        commandData.attackTypeThree = getAttriType(attrKey);
                        break;

                    case 416:	// Guardian
                        commandData.attackTypeFour = getAttriType(attrKey);
                        commandData.vicariousPet = attrValue;
                        break;

                    case 405:	// Evade
                        // Evade fixes attackType at 32 and clears flag so the first-key reset
                        // cannot replace it.
                        commandData.attackType = 32;
                        flag = false;
                        break;

                    case 422:	// Magicirrelevant
                        commandData.iseffectDmage = attrValue;
                        // Turns the -1 marker left by ResetDamage back into 0; it only matters
                        // when the 302 entry was handled earlier in the list.
                        commandData.buffDamage = commandData.buffDamage == -1 ? 0 : commandData.buffDamage;
                        break;
                }

                if (flag)
                {
                    ResetAttackType(commandData, attrKey);
                    flag = false;
                }
            }

            ShowBuffInfo(commandData, hurtInfo, false, 0, "", true);
        }

        int fNow = battleMgr.NowBoud;
        if (data.Nono)
        {
            battleMgr.AddBattleReport(fNow, 123, atkerName, "", "");
        }

        if (!string.IsNullOrEmpty(defName))
        {
            battleMgr.AddBattleReport(fNow, 102, atkerName, defName, "");
        }

        // A unit knocked away by ProcessKnockbackEffect has isStrikeDed set, which gives report
        // 105 instead of 104.
        if (isDead > 0)
        {
            string deadName = battleMgr.Hptab.ContainsKey(isDead) ? battleMgr.Hptab[isDead].name : "";
            if (battleMgr.Hptab[isDead].isStrikeDed)
            {
                battleMgr.AddBattleReport(fNow, 105, deadName, "", "");
            }
            else
            {
                battleMgr.AddBattleReport(fNow, 104, deadName, "", "");
            }
        }

        battleMgr.BattleCommandData.HurtAdd();
    }

    protected override void InitializeCommandData(GameStone.AttackListInfo commandData, ProtoVO.AtkInfo data, ProtoVO.HurtInfo hurtInfo)
    {
        base.InitializeCommandData(commandData, data, hurtInfo);

        // Weapon type 4, 18 or 19 gives sub-command 104 with weapon type 1, 2 or 3; 17 gives 112
        // with 0; any other value gives 103 with 0.
        commandData.subCmd = GetWeaponSubCmd(data.WeaponType);
        commandData.weaponType = GetWeaponType(data.WeaponType);
    }

    private int GetWeaponSubCmd(int pbWeaponType)
    {
        switch (pbWeaponType)
        {
            case 4:
            case 18:
            case 19:
                return 104;
            case 17:
                return 112;
            default:
                return 103;
        }
    }

    private int GetWeaponType(int pbWeaponType)
    {
        switch (pbWeaponType)
        {
            case 4:
                return 1;
            case 18:
                return 2;
            case 19:
                return 3;
            default:
                return 0;
        }
    }
}
