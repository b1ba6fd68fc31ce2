/*
 * Builds a combined attack from several hurt entries, each becoming a pk command, and writes one
 * report naming every attacker. Source names from all entries are joined into one string, while
 * the target name is the one read last. When a target's hp is 0 or below after damage,
 * travelPartner and whether this is the last entry decide the knockback or death attack type. The
 * unit is then marked dead and its index kept for the final killed report. HurtAdd commits all
 * commands at the end.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;

// 合击技能命令处理器
public class SyncAttackCommandProcessor : BaseCommandProcessor
{
    public SyncAttackCommandProcessor(Hot_BattleMgr mgr) : base(mgr)
    {
    }

    public void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand)
    {
        if (data.HurtInfos.Count <= 0) return;

        // Counts entries processed so far. It is compared with HurtInfos.Count to spot the last
        // entry.
        int hurtCount = 0;
        int tmpHpIndex = 0;
        bool isSendDieCmd = true;
        var extMap1 = new Dictionary<int, int>();
        // Reset to false per entry. UpdateMirrorAgainstDestIndex may change it before UpdateDamage
        // reads it.
        bool sendDie = false;
        var sourceUnitName = "";
        var targetUnitName = "";
        int changeSubCmdStatus = -1;
        var hptab = battleMgr.Hptab;
        int nowBoud = battleMgr.NowBoud;

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            hurtCount++;
            var hurtInfo = data.HurtInfos[i];
            var commandData = battleMgr.BattleCommandData.Create();
            commandData.nono = data.Nono;
            commandData.nowbout = nowBoud;
            commandData.subCmd = (int)BattleSubCmd.pk;
            // This must be filled before the attribute loop, because the destination case reads
            // travelPartner and the helpers read other attributes from extMap1.
            Utils.KeyValuePairs(extMap1, hurtInfo.ExtMap1);
            tmpHpIndex = 0;
            isSendDieCmd = true;
            sendDie = false;

            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attKey = hurtInfo.ExtMap1[j].AttrKey;
                int attValue = hurtInfo.ExtMap1[j].AttrValue;

                switch ((BattleAttributeType)attKey)
                {
                    case BattleAttributeType.sourceIndex:
                        commandData.srcIndex = attValue;
                        // Names are joined with '、' across all entries. Sources A and B give
                        // "A、B", and a unit that appears in two entries is named twice.
                        if (!string.IsNullOrEmpty(sourceUnitName))
                        {
                            sourceUnitName += "、";
                        }
                        sourceUnitName += hptab.ContainsKey(commandData.srcIndex) ? hptab[commandData.srcIndex].name : "";
                        break;

                    case BattleAttributeType.destinationIndex:
                        commandData.destIndex = attValue;
                        tmpHpIndex = attValue;
                        // Read before mirror-against redirection, so the report names the original
                        // target. Each later destination overwrites it.
                        targetUnitName = hptab.ContainsKey(tmpHpIndex) ? hptab[tmpHpIndex].name : "";
                        UpdateMirrorAgainstDestIndex(extMap1, ref tmpHpIndex, ref sendDie);
                        UpdateDamage(commandData, extMap1, tmpHpIndex, sendDie);

                        if (hptab.ContainsKey(tmpHpIndex))
                        {
                            if (hptab[tmpHpIndex].hp <= 0)
                            {
                                // With three entries and no travelPartner, a target dead after
                                // entry 1 or 2 gets attackType NONE. Only entry 3 tries
                                // ProcessKnockbackEffect, falling back to DIE_CANCEL when it
                                // returns false. travelPartner 3 uses HasKnockbackEffect on any
                                // entry.
                                if (extMap1.ContainsKey((int)BattleAttributeType.travelPartner))
                                {
                                    if (extMap1[(int)BattleAttributeType.travelPartner] == 3)
                                    {
                                        HasKnockbackEffect(commandData, extMap1, tmpHpIndex);
                                    }
                                    else if (hurtCount == data.HurtInfos.Count)
                                    {
                                        if (!BattleCommandUtils.ProcessKnockbackEffect(commandData, tmpHpIndex, battleMgr, extMap1))
                                        {
                                            commandData.attackType = BattleAtkType.DIE_CANCEL;
                                        }
                                    }
                                    else
                                    {
                                        commandData.attackType = BattleAtkType.NONE;
                                    }
                                }
                                else if (hurtCount == data.HurtInfos.Count)
                                {
                                    if (!BattleCommandUtils.ProcessKnockbackEffect(commandData, tmpHpIndex, battleMgr, extMap1))
                                    {
                                        commandData.attackType = BattleAtkType.DIE_CANCEL;
                                    }
                                }
                                else
                                {
                                    commandData.attackType = BattleAtkType.NONE;
                                }
                                // Clearing isSendDieCmd keeps ResetAttackType from overwriting the
                                // attack type chosen above.
                                isSendDieCmd = false;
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
                            commandData.attackTypeTwo = BattleAtkType.NO_DEFENCE;
                        }
                        // The counter and mirror-against defense helpers run whether or not the
                        // defense value is 1.
                        UpdateCounterDefense(commandData, extMap1);
                        UpdateMirrorAgainstDefense(commandData, extMap1);
                        break;

                    case BattleAttributeType.peopleDodge:
                        commandData.attackType = BattleAtkType.DODGE;
                        isSendDieCmd = false;
                        break;

                    case BattleAttributeType.peopleCrit:
                    case BattleAttributeType.petCrit:
                        commandData.attackTypeThree = getAttriType(attKey);
                        break;
                }

                if (isSendDieCmd)
                {
                    ResetAttackType(commandData, attKey);
                    isSendDieCmd = false;
                }
            }

            // 显示BUFF信息
            ShowBuffInfo(commandData, hurtInfo);
        }

        // Written once for the whole combined attack, with the joined source names and the last
        // target name.
        battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_30_UsePKSkill, sourceUnitName, targetUnitName, "");

        // Only the last dead unit found is reported, and index 0 is never reported.
        if (changeSubCmdStatus > 0)
        {
            var unitName = hptab.ContainsKey(changeSubCmdStatus) ? hptab[changeSubCmdStatus].name : "";
            if (hptab[changeSubCmdStatus].isStrikeDed)
            {
                battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_39_File, unitName, "", "");
            }
            else
            {
                battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_38_HasBeenKilled, unitName, "", "");
            }
        }

        // Called once, after all commands and reports for the combined attack.
        battleMgr.BattleCommandData.HurtAdd();
    }
}
