/*
 * Emits one buff-only command per hurt entry with sub-command 108, taking the source and target
 * indices straight from each entry's attributes. ShowBuffInfo runs with events on, so global buffs
 * get callbacks and added ones get report 113 naming that entry's source unit; HurtAdd then closes
 * the batch.
 */
using System.Collections.Generic;

public class CloseBuffCommandProcessor : BaseCommandProcessor
{
    public CloseBuffCommandProcessor(Hot_BattleMgr mgr) : base(mgr) { }

    private void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand)
    {
        var hptab = battleMgr.Hptab;

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            var hurtInfo = data.HurtInfos[i];
            var commandData = battleMgr.BattleCommandData.Create();

            commandData.nono = data.Nono;
            commandData.subCmd = 108;

            string atkerName = "";
            // Values come straight from the list, so when a key repeats, the last one wins.
            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int key = hurtInfo.ExtMap1[j].AttrKey;
                int value = hurtInfo.ExtMap1[j].AttrValue;

                if (key == 301)
                {
                    commandData.srcIndex = value;
                    atkerName = hptab.ContainsKey(commandData.srcIndex) ? hptab[commandData.srcIndex].name : "";
                }

                if (key == 302)
                {
                    commandData.destIndex = value;
                }
            }

            ShowBuffInfo(commandData, hurtInfo, true, data.SkillId, atkerName);
        }

        battleMgr.BattleCommandData.HurtAdd();
    }
}
