/*
 * Turns a magic spell record into one spell command per hurt entry and writes kill and use
 * reports. The magic config supplies the animation, its position, the release animation, the
 * localized name and a target type, and every command gets the three animation values. For each
 * entry the attribute loop records the source's MP and applies damage, MP gain and HP gain to the
 * destination. It also reports each unit killed straight away and sets dodge, crit, defense and
 * damage-order flags. After the loop one use report is chosen by target type, then HurtAdd runs
 * once.
 */
using System.Collections.Generic;
using BrinoVex;
using Zero;
using ILGame;

// 战斗技能命令处理器
public class SpellCommandProcessor : BaseCommandProcessor
{
    public SpellCommandProcessor(Hot_BattleMgr mgr) : base(mgr)
    {
    }

    /// <summary>
    /// Process calls this for each entry, so every command starts from the base setup and then has
    /// its subCmd forced to spell.
    /// </summary>
    protected override void InitializeCommandData(GameStone.AttackListInfo commandData, ProtoVO.AtkInfo data, ProtoVO.HurtInfo hurtInfo)
    {
        base.InitializeCommandData(commandData, data, hurtInfo);
        commandData.subCmd = (int)BattleSubCmd.spell;
    }

    public void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand)
    {
        if (data.HurtInfos.Count <= 0) return;

        // skillId here holds the config's animation value, not data.SkillId. Without a config it
        // stays 0 and targetType stays -1, which suppresses the use report.
        int skillId = 0;
        int skillMagicPos = 0;
        int srcReleaseAni = 0;
        string skillName = "";
        int targetType = -1;

        var magicConfig = BrinoVex.HotSingleton<ILGame.ConfigMagicMgr>.GetIns().getVO(data.SkillId);
        var hptab = battleMgr.Hptab;

        if (magicConfig != null)
        {
            skillId = magicConfig.animation;
            srcReleaseAni = magicConfig.releaseAni;
            skillMagicPos = magicConfig.animationPos;
            skillName = FGUIUtils.GetStringByLangID(magicConfig.name);
            targetType = getTargetType(magicConfig, data.DefIndex);
        }

        if (GameStone.PathUtils.IsEditor)
        {
            Zero.Log.log(string.Format("释放了{0}技能,回合数量+++++++++++{1}", skillId, data.HurtInfos.Count));
        }

        var extMap1 = new Dictionary<int, int>();
        int count = 0;
        bool isSendDieCmd = true;
        int tmpHpIndex = 0;

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            var hurtInfo = data.HurtInfos[i];
            var commandData = battleMgr.BattleCommandData.Create();
            // The three animation fields are written after this call, so they override anything it
            // set for them.
            InitializeCommandData(commandData, data, hurtInfo);

            commandData.skillId = skillId;
            commandData.skillIdPos = skillMagicPos;
            commandData.srcmagictype = srcReleaseAni;

            tmpHpIndex = 0;
            count++;
            isSendDieCmd = true;
            // This must be filled before the attribute loop, because the update helpers read this
            // entry's other attributes from extMap1.
            Utils.KeyValuePairs(extMap1, hurtInfo.ExtMap1);

            var sourceName = "";
            var killedUnitName = "";

            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attKey = hurtInfo.ExtMap1[j].AttrKey;
                int attValue = hurtInfo.ExtMap1[j].AttrValue;

                switch ((BattleAttributeType)attKey)
                {
                    case BattleAttributeType.sourceIndex:
                        commandData.srcIndex = attValue;
                        sourceName = hptab.ContainsKey(commandData.srcIndex) ? hptab[commandData.srcIndex].name : "";

                        if (hptab.ContainsKey(attValue))
                        {
                            // currMp records the source's MP as stored in the table, before
                            // UpdatePlayerMp runs with this entry's attributes.
                            commandData.currMp = hptab[attValue].mp;
                            UpdatePlayerMp(commandData, extMap1, attValue);
                        }
                        break;

                    case BattleAttributeType.destinationIndex:
                        commandData.destIndex = attValue;
                        tmpHpIndex = attValue;

                        // Order matters here: damage first, then the MP and HP gain helpers, each
                        // gain followed by its reset. The death check below reads hp only after
                        // all of them.
                        UpdateDamage(commandData, extMap1, tmpHpIndex);
                        UpdateAddMpDestIndex(commandData, extMap1, tmpHpIndex);
                        UpdatePeopleAddBloodDestIndex(commandData, extMap1, tmpHpIndex);
                        ResetDamage(commandData);
                        UpdatePetAddBloodDestIndex(commandData, extMap1, tmpHpIndex);
                        ResetPetDamage(commandData);

                        if (hptab.ContainsKey(tmpHpIndex))
                        {
                            if (hptab[tmpHpIndex].hp <= 0)
                            {
                                HasKnockbackEffect(commandData, extMap1, tmpHpIndex);
                                isSendDieCmd = false;
                                SetPlayerDie(commandData, tmpHpIndex);
                                killedUnitName = hptab.ContainsKey(tmpHpIndex) ? hptab[tmpHpIndex].name : "";
                                // Each death is reported as soon as it is seen, so two kills in
                                // one spell give two reports.
                                battleMgr.AddBattleReport(battleMgr.NowBoud, (int)BattleCmdE.Output_38_HasBeenKilled, killedUnitName, "", "");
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
                        break;

                    case BattleAttributeType.peopleDodge:
                        commandData.attackType = BattleAtkType.DODGE;
                        // Clearing isSendDieCmd keeps ResetAttackType from overwriting the dodge
                        // type.
                        isSendDieCmd = false;
                        break;

                    case BattleAttributeType.peopleCrit:
                    case BattleAttributeType.petCrit:
                        commandData.attackTypeThree = getAttriType(attKey);
                        break;

                    case BattleAttributeType.deductHpOrder:
                        commandData.iseffectDmage = attValue;
                        // A buffDamage of -1 becomes 0 when a damage order is given; any other
                        // value is kept.
                        commandData.buffDamage = commandData.buffDamage == -1 ? 0 : commandData.buffDamage;
                        break;
                }

                // Runs after the first attribute of each entry, unless a death or dodge on that
                // attribute cleared the flag.
                if (isSendDieCmd)
                {
                    ResetAttackType(commandData, attKey);
                    isSendDieCmd = false;
                }
            }

            // 显示BUFF信息
            ShowBuffInfo(commandData, hurtInfo, true, data.SkillId, sourceName);
            // Re-armed here as well as at the start of each entry.
            isSendDieCmd = true;
        }

        var sourceUnitName = hptab.ContainsKey(data.AtkIndex) ? hptab[data.AtkIndex].name : "";
        var targetUnitName = hptab.ContainsKey(data.DefIndex) ? hptab[data.DefIndex].name : "";
        var nowBout = battleMgr.NowBoud;

        // Types 1 and 2 need a named unit at DefIndex. Types 3 and 4 report without a target. -1
        // or any other value writes no use report.
        if (targetType == 1 && !string.IsNullOrEmpty(targetUnitName))
        {
            battleMgr.AddBattleReport(nowBout, (int)BattleCmdE.Output_27_UseSkill, sourceUnitName, targetUnitName, skillName);
        }

        if (targetType == 2 && !string.IsNullOrEmpty(targetUnitName))
        {
            battleMgr.AddBattleReport(nowBout, (int)BattleCmdE.Output_28_UseMagic, sourceUnitName, targetUnitName, skillName);
        }

        if (targetType == 3)
        {
            battleMgr.AddBattleReport(nowBout, (int)BattleCmdE.Output_26_UseMagicAll, sourceUnitName, skillName, "");
        }

        if (targetType == 4)
        {
            battleMgr.AddBattleReport(nowBout, (int)BattleCmdE.Output_29_UseSkillAll, sourceUnitName, skillName, "");
        }
        battleMgr.BattleCommandData.HurtAdd();
    }
}
