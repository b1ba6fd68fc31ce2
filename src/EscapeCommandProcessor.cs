/*
 * Turns an escape record into one battle command per hurt entry and applies the outcome to the
 * shared unit table. For each entry it walks the attribute list, fills the source and destination
 * indices, runs UpdateDamage and, on the escape result, writes a success or failure line to the
 * battle report. On a successful escape it checks who fled. The local player's own unit sets the
 * exit flags and queues a delayed escapeCallBack. A known battle pet is hidden by zeroing its hp.
 * A teammate is marked in Fleeindextab, zeroed, and given a delayed teammate callback. HurtAdd
 * runs once, after every entry has been handled.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using Zero;
using ILGame;

// 逃跑技能处理器
public class EscapeCommandProcessor : BaseCommandProcessor
{
    public EscapeCommandProcessor(Hot_BattleMgr mgr) : base(mgr)
    {
    }

    public void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand)
    {
        // An empty hurt list produces no command, no report and no HurtAdd call.
        if (data.HurtInfos.Count <= 0) return;

        var hptab = battleMgr.Hptab;
        int nowBoud = battleMgr.NowBoud;
        int tmpHpIndex = 0;
        // extMap1 is allocated once and handed to KeyValuePairs again for each hurt entry, so
        // helpers can look up the current entry's attributes by key.
        var extMap1 = new Dictionary<int, int>();

        // 处理技能名称
        if (data.Nono)
        {
            var atkName = hptab.ContainsKey(data.AtkIndex) ? hptab[data.AtkIndex].name : "";
            // When Nono is set, this line is written once, before any per-entry command. The name
            // is empty if the attacker index is not in Hptab.
            battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_37_EscapeSkill, atkName, "", "");
        }

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            var hurtInfo = data.HurtInfos[i];
            // Create runs once per hurt entry. The commands are committed only by the HurtAdd call
            // after the loop.
            var commandData = battleMgr.BattleCommandData.Create();

            // 初始化基础数据
            commandData.nono = data.Nono;
            commandData.nowbout = nowBoud;
            commandData.subCmd = (int)BattleSubCmd.escape;

            // This must happen before the attribute loop, because UpdateDamage reads other
            // attributes of this entry from extMap1.
            Utils.KeyValuePairs(extMap1, hurtInfo.ExtMap1);
            // It is reset per entry so a previous entry's target index does not carry into this
            // one.
            tmpHpIndex = 0;
            var sourceName = "";

            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attKey = hurtInfo.ExtMap1[j].AttrKey;
                int attValue = hurtInfo.ExtMap1[j].AttrValue;

                switch ((BattleAttributeType)attKey)
                {
                    case BattleAttributeType.sourceIndex:
                        commandData.srcIndex = attValue;
                        // sourceName and srcIndex are only set once this attribute is read. The
                        // escape report below therefore carries the name only if sourceIndex comes
                        // before escapeResult in the list; otherwise the name is empty.
                        sourceName = hptab.ContainsKey(commandData.srcIndex) ? hptab[commandData.srcIndex].name : "";
                        break;

                    case BattleAttributeType.destinationIndex:
                        commandData.destIndex = attValue;
                        tmpHpIndex = attValue;
                        UpdateDamage(commandData, extMap1, tmpHpIndex);
                        break;

                    case BattleAttributeType.escapeResult:
                        // Only 0 counts as failure; any nonzero value takes the success branch.
                        if (attValue == 0) // 失败
                        {
                            commandData.result = false;
                            battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_42_EscapeFailed, sourceName, "", "");
                        }
                        else // 成功
                        {
                            battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_41_EscapeSucceeded, sourceName, "", "");

                            // 玩家自身逃跑
                            if (battleMgr.Srcindex == commandData.srcIndex)
                            {
                                commandData.result = true;
                                battleMgr.IsExit = true;
                                // The callback is stored on the command, not run now. When it is
                                // invoked, a one-shot 0.5 timer then calls escapeCallBack.
                                commandData.callbackFunc = () => {
                                    HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.5f, (f) => {
                                        battleMgr.escapeCallBack();
                                    });
                                };
                                battleMgr.IsoverAddCommand = true;
                            }
                            // 战斗宠物逃跑
                            else if (battleMgr.judgePetIndexIsExist(commandData.srcIndex))
                            {
                                commandData.result = true;
                                if (hptab.ContainsKey(commandData.srcIndex))
                                {
                                    hptab[commandData.srcIndex].hp = 0;
                                    hptab[commandData.srcIndex].isShowHpMp = false;
                                }
                                if (battleMgr.Srcindex == commandData.srcIndex)
                                {
                                    battleMgr.setBattlePetIndex(0);
                                }
                            }
                            // 队友逃跑
                            else if (hptab.ContainsKey(commandData.srcIndex))
                            {
                                // Both teammate branches mark Fleeindextab and hide the unit. Only
                                // this branch passes true to teammateEscapeCallBack, and it leaves
                                // petHp and the entry at srcIndex + MAX_BATTLE_ER untouched.
                                if (hptab[commandData.srcIndex].kind == BattleUnitType.USER_ClassType_PlayerOffline)
                                {
                                    // 托管队友逃跑
                                    battleMgr.Fleeindextab[commandData.srcIndex] = 1;
                                    hptab[commandData.srcIndex].hp = 0;
                                    hptab[commandData.srcIndex].isShowHpMp = false;
                                    commandData.result = true;
                                    commandData.callbackFunc = () => {
                                        HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.5f, (f) => {
                                            // commandData is declared inside the loop, so each
                                            // lambda captures its own entry's command and reads
                                            // srcIndex when the timer fires.
                                            battleMgr.teammateEscapeCallBack(commandData.srcIndex, true);
                                        });
                                    };
                                }
                                else
                                {
                                    // 普通队友逃跑
                                    battleMgr.Fleeindextab[commandData.srcIndex] = 1;
                                    hptab[commandData.srcIndex].hp = 0;
                                    hptab[commandData.srcIndex].petHp = 0;
                                    hptab[commandData.srcIndex].isShowHpMp = false;

                                    // 如果有坐骑，坐骑也逃跑
                                    if (hptab.ContainsKey(commandData.srcIndex + BattleProcessHelp.MAX_BATTLE_ER))
                                    {
                                        // The extra entry lives at srcIndex offset by
                                        // MAX_BATTLE_ER. Only its hp and HP/MP display are
                                        // cleared.
                                        hptab[commandData.srcIndex + BattleProcessHelp.MAX_BATTLE_ER].hp = 0;
                                        hptab[commandData.srcIndex + BattleProcessHelp.MAX_BATTLE_ER].isShowHpMp = false;
                                    }

                                    commandData.result = true;
                                    commandData.callbackFunc = () => {
                                        HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.5f, (f) => {
                                            battleMgr.teammateEscapeCallBack(commandData.srcIndex, false);
                                        });
                                    };
                                }
                            }
                        }
                        break;
                }
            }
        }
        // Called once after the loop, after all commands for this record have been created.
        battleMgr.BattleCommandData.HurtAdd();
    }
}
