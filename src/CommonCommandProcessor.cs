/*
 * Handles the non-attack sub-commands by building one command for the whole packet and updating it
 * from every hurt entry in turn. For each entry it applies damage and the 407 result to the
 * target, then writes report 103 for guard, 109 when ext1 is 1, or 110 otherwise. Buffs come from
 * the first hurt entry only, and added buffs are skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ILGame;

public class CommonCommandProcessor : BaseCommandProcessor
{
    public CommonCommandProcessor(Hot_BattleMgr mgr) : base(mgr) { }

    protected override void InitializeCommandData(GameStone.AttackListInfo commandData, ProtoVO.AtkInfo data, ProtoVO.HurtInfo hurtInfo)
    {
        base.InitializeCommandData(commandData, data, hurtInfo);
    }

    public void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand, BattleSubCmd subCmd)
    {
        var hptab = battleMgr.Hptab;
        int fNow = battleMgr.NowBoud;
        string atkerName = hptab.ContainsKey(data.AtkIndex) ? hptab[data.AtkIndex].name : "";

        // Guard is reported once here before the empty check, so it appears even with no hurt
        // entries, and again for each entry below.
        if (subCmd == BattleSubCmd.guard)
        {
            battleMgr.AddBattleReport(fNow, 103, atkerName, "", "");
        }

        if (data.HurtInfos.Count <= 0) return;

        // All entries share this one command, so indices and damage from the last entry remain,
        // and ext1 keeps a 1 from an earlier entry when a later entry has no 407.
        var commandData = battleMgr.BattleCommandData.Create();
        commandData.nono = data.Nono;
        commandData.nowbout = fNow;
        commandData.subCmd = (int)subCmd;

        var cacheextMap = new Dictionary<int, int>();
        int defIndex = 0;

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            var hurtInfo = data.HurtInfos[i];
            Utils.KeyValuePairs(cacheextMap, hurtInfo.ExtMap1);
            // 重置防御单位索引，避免保留上次循环的值导致后续报告读错单位
            defIndex = 0;

            string newatkName = "";
            string newdefName = "";

            // The inner loop reads entry i, the entry that cacheextMap was refilled from.
            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attrKey = hurtInfo.ExtMap1[j].AttrKey;
                int attrValue = hurtInfo.ExtMap1[j].AttrValue;

                switch ((BattleAttributeType)attrKey)
                {
                    case BattleAttributeType.sourceIndex:
                        commandData.srcIndex = attrValue;
                        newatkName = hptab.ContainsKey(commandData.srcIndex) ? hptab[commandData.srcIndex].name : "";
                        break;

                    case BattleAttributeType.destinationIndex:
                        commandData.destIndex = attrValue;
                        defIndex = attrValue;
                        newdefName = hptab.ContainsKey(defIndex) ? hptab[defIndex].name : "";

                        // Damage is never applied as absorb here, and no death or knockback is
                        // checked.
                        UpdateDamage(commandData, cacheextMap, defIndex, false);
                        UpdateCatchResultDestIndex(commandData, cacheextMap, defIndex);
                        break;
                }
            }

            if (subCmd == BattleSubCmd.guard)
            {
                battleMgr.AddBattleReport(fNow, 103, newatkName, "", "");
            }
            else if (commandData.ext1 == 1)
            {
                battleMgr.AddBattleReport(fNow, 109, newatkName, newdefName, "");
            }
            else
            {
                battleMgr.AddBattleReport(fNow, 110, newatkName, newdefName, "");
            }
        }

        ShowBuffInfo(commandData, data.HurtInfos[0], false, 0, "", false);
        battleMgr.BattleCommandData.HurtAdd();
    }
}
