/*
 * Converts a pet skill record into battle commands and report lines. Without hurt entries it takes
 * a short path: skill 0 gives a noSkill command, 30 and 31 a guard command, 150 to 152 a nix
 * command plus a use report, 120 a fadeOut command that toggles the attacker's HP bar, and other
 * skills nothing. Otherwise each hurt entry gets a command whose subCmd depends on skill and
 * SpellRound. Its attributes set indices, redirect the target, apply damage, mark deaths and set
 * attack flags. A use report, a report for the last unit killed, and one HurtAdd follow.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;

// 宠物技能命令处理器
public class PetSkillCommandProcessor : BaseCommandProcessor
{
    public PetSkillCommandProcessor(Hot_BattleMgr mgr) : base(mgr)
    {
    }

    public void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand)
    {
        // 空技能处理
        if (data.HurtInfos.Count <= 0 && data.SkillId == 0)
        {
            // Without Nono nothing is created or reported, but the method still returns.
            if (data.Nono)
            {
                var commandData = battleMgr.BattleCommandData.Create();
                commandData.subCmd = (int)BattleSubCmd.noSkill;
                commandData.nowbout = battleMgr.NowBoud;
                commandData.srcIndex = data.AtkIndex;
                // HurtAdd is called right here because this path returns before the final HurtAdd.
                battleMgr.BattleCommandData.HurtAdd();

                var atkName = battleMgr.Hptab.ContainsKey(data.AtkIndex) ? battleMgr.Hptab[data.AtkIndex].name : "";
                battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_37_EscapeSkill, atkName, "", "");
            }
            return;
        }

        int skilId = data.SkillId;
        int tmpHpIndex = 0;
        int tmpSrcIndex = 0;
        // restCmdData is reset to false per entry and may be changed by
        // UpdateMirrorAgainstDestIndex before UpdateDamage reads it.
        bool restCmdData = true;
        var extMap1 = new Dictionary<int, int>();
        // Stays true until the first entry of skill 120, 30 or 31 has picked its special subCmd,
        // so only that first entry gets it.
        bool isMirrorAgainst = true;
        // Makes ResetAttackType run after the first attribute of each entry, unless that attribute
        // was a dodge or a dead target.
        bool isFirstHurtInfo = true;

        var configVo = BrinoVex.HotSingleton<ILGame.ConfigPetSkillMgr>.Ins.getVO(data.SkillId);
        string skillName = "";
        // A missing config leaves skillName empty in every report below.
        if (configVo != null)
        {
            skillName = FGUIUtils.GetStringByLangID(configVo.name);
        }

        // 显示技能名称
        if (data.Nono)
        {
            var atkName = battleMgr.Hptab.ContainsKey(data.AtkIndex) ? battleMgr.Hptab[data.AtkIndex].name : "";
            battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_37_EscapeSkill, atkName, "", "");
        }

        // 空伤害处理
        if (data.HurtInfos.Count <= 0)
        {
            // For example, a record with no hurts and skill 151 gets a nix command aimed at the
            // attacker and then falls through to the Output_33 report below. The guard and fadeOut
            // paths return without that report.
            if (skilId == 30 || skilId == 31)
            {
                CreateCommandData(data, BattleSubCmd.guard);
                return;
            }
            else if (skilId >= 150 && skilId <= 152)
            {
                CreateCommandData(data, BattleSubCmd.nix);
            }
            else if (skilId == 120)
            {
                if (battleMgr.Hptab.ContainsKey(data.AtkIndex))
                {
                    // The HP bar is shown only when SpellRound is 0; in later rounds it is hidden.
                    battleMgr.Hptab[data.AtkIndex].isShowHpMp = data.SpellRound == 0;
                }
                CreateCommandData(data, BattleSubCmd.fadeOut);
                return;
            }
            else
            {
                // Other skills with no hurt entries create no command. They leave only the Nono
                // line above, if it was written.
                return;
            }

            var atkName = battleMgr.Hptab.ContainsKey(data.AtkIndex) ? battleMgr.Hptab[data.AtkIndex].name : "";
            battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_33_UsePetSkill, atkName, skillName, "");
            return;
        }

        // Holds the index of the last target found dead. The -1 start means none, and the check
        // after the loop also skips index 0.
        int changeSubCmdStatus = -1;

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            var hurtInfo = data.HurtInfos[i];
            var commandData = battleMgr.BattleCommandData.Create();

            // 配置subCmd
            commandData.nono = data.Nono;
            commandData.nowbout = battleMgr.NowBoud;

            // For example, skill 120 with SpellRound 2 and three entries: entry one becomes nix
            // aimed at the attacker with its HP bar hidden, and entries two and three become
            // skill.
            if (isMirrorAgainst)
            {
                if (skilId == 120)
                {
                    if (data.SpellRound == 0)
                    {
                        commandData.subCmd = (int)BattleSubCmd.skill;
                        if (battleMgr.Hptab.ContainsKey(data.AtkIndex))
                        {
                            battleMgr.Hptab[data.AtkIndex].isShowHpMp = true;
                        }
                    }
                    else
                    {
                        commandData.subCmd = (int)BattleSubCmd.nix;
                        commandData.destIndex = data.AtkIndex;
                        if (battleMgr.Hptab.ContainsKey(data.AtkIndex))
                        {
                            battleMgr.Hptab[data.AtkIndex].isShowHpMp = false;
                        }
                    }
                    isMirrorAgainst = false;
                }
                else if (skilId == 30 || skilId == 31)
                {
                    if (data.SpellRound == 0)
                    {
                        commandData.subCmd = (int)BattleSubCmd.skill;
                    }
                    else
                    {
                        commandData.subCmd = (int)BattleSubCmd.assistment;
                        commandData.destIndex = data.AtkIndex;
                    }
                    isMirrorAgainst = false;
                }
                else if (skilId == 130)
                {
                    // Skill 130 never clears isMirrorAgainst, but both branches give it
                    // tierDefence anyway.
                    commandData.subCmd = (int)BattleSubCmd.tierDefence;
                }
                else
                {
                    commandData.subCmd = (int)BattleSubCmd.skill;
                }
            }
            else
            {
                commandData.subCmd = skilId == 130 ? (int)BattleSubCmd.tierDefence : (int)BattleSubCmd.skill;
            }

            isFirstHurtInfo = true;
            // This must be filled before the attribute loop, because the helpers below look up
            // this entry's other attributes by key.
            Utils.KeyValuePairs(extMap1, hurtInfo.ExtMap1);
            restCmdData = false;

            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attKey = hurtInfo.ExtMap1[j].AttrKey;
                int attValue = hurtInfo.ExtMap1[j].AttrValue;

                switch ((BattleAttributeType)attKey)
                {
                    case BattleAttributeType.sourceIndex:
                        commandData.srcIndex = attValue;
                        tmpSrcIndex = attValue;
                        break;

                    case BattleAttributeType.destinationIndex:
                        commandData.destIndex = attValue;
                        tmpHpIndex = attValue;

                        var defName = BattleCommandUtils.GetDefName(commandData, battleMgr, tmpSrcIndex);
                        // Guardian and mirror-against may move tmpHpIndex to another unit. Damage
                        // and the death check below then apply to that unit, while
                        // commandData.destIndex keeps the original target.
                        UpdateGuardianDestIndex(extMap1, ref tmpHpIndex);
                        UpdateMirrorAgainstDestIndex(extMap1, ref tmpHpIndex, ref restCmdData);

                        // travelPartner 2 re-arms isFirstHurtInfo so ResetAttackType runs after
                        // this attribute, unless the target turns out dead below.
                        if (extMap1.ContainsKey((int)BattleAttributeType.travelPartner) &&
                            extMap1[(int)BattleAttributeType.travelPartner] == 2)
                        {
                            isFirstHurtInfo = true;
                        }

                        UpdateDamage(commandData, extMap1, tmpHpIndex, restCmdData);

                        if (battleMgr.Hptab.ContainsKey(tmpHpIndex))
                        {
                            // hp is read after UpdateDamage, so this sees the value left by this
                            // hit.
                            if (battleMgr.Hptab[tmpHpIndex].hp <= 0)
                            {
                                HasKnockbackEffect(commandData, extMap1, tmpHpIndex);
                                isFirstHurtInfo = false;
                                SetPlayerDie(commandData, tmpHpIndex);
                                // Overwritten by each death, so only the last killed unit is
                                // reported after the loop.
                                changeSubCmdStatus = tmpHpIndex;
                            }
                            else
                            {
                                SetPlayerDie(commandData, tmpHpIndex, false);
                            }
                        }
                        break;

                    case BattleAttributeType.defense:
                        if (attValue == 1)
                        {
                            // Skill 3 marks an undefended hit as BLACK_TAG; every other skill
                            // marks it NO_DEFENCE.
                            commandData.attackTypeTwo = skilId == 3
                                ? BattleAtkType.BLACK_TAG
                                : BattleAtkType.NO_DEFENCE;
                        }
                        UpdateCounterDefense(commandData, extMap1);
                        UpdateMirrorAgainstDefense(commandData, extMap1);
                        break;

                    case BattleAttributeType.counter:
                        commandData.attackTypeTwo = getAttriType(attKey);
                        break;

                    case BattleAttributeType.peopleCrit:
                    case BattleAttributeType.petCrit:
                        commandData.attackTypeThree = getAttriType(attKey);
                        break;

                    case BattleAttributeType.guardian:
                        commandData.attackTypeFour = getAttriType(attKey);
                        commandData.vicariousPet = attValue;
                        break;

                    case BattleAttributeType.peopleDodge:
                        // Clearing isFirstHurtInfo keeps ResetAttackType from overwriting this
                        // attack type.
                        commandData.attackType = 32;
                        isFirstHurtInfo = false;
                        break;

                    case BattleAttributeType.travelPartner:
                        commandData.ext1 = attValue;
                        if (attValue == 1)
                        {
                            // Keys 301 and 302 hold unit indices in extMap1. A missing key is
                            // added as 0, so the lookup then targets index 0. Value 1 zeroes hp
                            // and petHp for both units; any other value does so only for the unit
                            // under key 301.
                            if (!extMap1.ContainsKey(301)) extMap1[301] = 0;
                            if (!extMap1.ContainsKey(302)) extMap1[302] = 0;

                            if (battleMgr.Hptab.ContainsKey(extMap1[301]))
                            {
                                battleMgr.Hptab[extMap1[301]].hp = 0;
                                battleMgr.Hptab[extMap1[301]].petHp = 0;
                            }
                            if (battleMgr.Hptab.ContainsKey(extMap1[302]))
                            {
                                battleMgr.Hptab[extMap1[302]].hp = 0;
                                battleMgr.Hptab[extMap1[302]].petHp = 0;
                            }
                        }
                        else
                        {
                            if (!extMap1.ContainsKey(301)) extMap1[301] = 0;

                            if (battleMgr.Hptab.ContainsKey(extMap1[301]))
                            {
                                battleMgr.Hptab[extMap1[301]].hp = 0;
                                battleMgr.Hptab[extMap1[301]].petHp = 0;
                            }
                        }
                        break;
                }

                // Runs at most once and then disarms, so ResetAttackType receives the key of the
                // attribute that triggered it.
                if (isFirstHurtInfo)
                {
                    ResetAttackType(commandData, attKey);
                    isFirstHurtInfo = false;
                }
            }

            // 显示BUFF信息
            ShowBuffInfo(commandData, hurtInfo);
        }

        // The report is built from data.AtkIndex and data.DefIndex, not from the per-entry
        // indices.
        var petSkillTargetVO = BattleUtils.GetPetSkillTargetConfig(data.SkillId);
        if (petSkillTargetVO != null)
        {
            // A config with target 1 and targetNum 1 uses the plain use report. Any other config
            // names DefIndex as the target. No config also gives the plain report.
            if (petSkillTargetVO.target == 1 && petSkillTargetVO.targetNum == 1)
            {
                var sourceName = battleMgr.Hptab.ContainsKey(data.AtkIndex) ? battleMgr.Hptab[data.AtkIndex].name : "";
                battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_33_UsePetSkill, sourceName, skillName, "");
            }
            else
            {
                var sourceName = battleMgr.Hptab.ContainsKey(data.AtkIndex) ? battleMgr.Hptab[data.AtkIndex].name : "";
                var targetName = battleMgr.Hptab.ContainsKey(data.DefIndex) ? battleMgr.Hptab[data.DefIndex].name : "";
                battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_34_UsePetSkillToSome, sourceName, targetName, skillName);
            }
        }
        else
        {
            var sourceName = battleMgr.Hptab.ContainsKey(data.AtkIndex) ? battleMgr.Hptab[data.AtkIndex].name : "";
            battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_33_UsePetSkill, sourceName, skillName, "");
        }

        if (changeSubCmdStatus > 0)
        {
            var unitName = battleMgr.Hptab.ContainsKey(changeSubCmdStatus) ? battleMgr.Hptab[changeSubCmdStatus].name : "";
            // isStrikeDed on the last dead unit chooses Output_39 instead of Output_38.
            if (battleMgr.Hptab[changeSubCmdStatus].isStrikeDed)
            {
                battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_39_File, unitName, "", "");
            }
            else
            {
                battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_38_HasBeenKilled, unitName, "", "");
            }
        }

        // Called once, after all per-entry commands and reports.
        battleMgr.BattleCommandData.HurtAdd();
    }

    /// <summary>
    /// Creates one command aimed at the attacker itself and commits it at once with HurtAdd. The
    /// guard and fadeOut callers return right after it.
    /// </summary>
    private GameStone.AttackListInfo CreateCommandData(ProtoVO.AtkInfo data, BattleSubCmd subCmd)
    {
        var commandData = battleMgr.BattleCommandData.Create();
        commandData.nono = data.Nono;
        commandData.destIndex = data.AtkIndex;
        commandData.nowbout = battleMgr.NowBoud;
        commandData.subCmd = (int)subCmd;
        battleMgr.BattleCommandData.HurtAdd();
        return commandData;
    }
}
