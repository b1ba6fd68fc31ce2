/*
 * Applies a pet-enter record. For each hurt entry it builds an inPet command, reads the enter
 * result from the entry's attributes, and updates the unit table and the player's active pet
 * index. On success with pet data attached, the command gets the pet's display data, the unit is
 * registered with GameStone's BattleMgr, and a new BattleRoundUnitData built from PetInfo replaces
 * the table entry at the pet's index. On failure the target entry is zeroed, the player's pet
 * index is cleared if the player summoned it, and a failure report is written. HurtAdd runs once
 * after all entries.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;

// 宠物入场命令处理器
public class PetEnterCommandProcessor : BaseCommandProcessor
{
    public PetEnterCommandProcessor(Hot_BattleMgr mgr) : base(mgr)
    {
    }

    public void Process(ProtoVO.AtkInfo data, Dictionary<int, int> comand)
    {
        if (data.HurtInfos.Count <= 0) return;

        var hptab = battleMgr.Hptab;
        int nowBoud = battleMgr.NowBoud;
        var extMap1 = new Dictionary<int, int>();
        int tmpHpIndex = 0; // 宠物索引
        int tmpSrcIndex = 0; // 玩家索引

        for (int i = 0; i < data.HurtInfos.Count; i++)
        {
            var hurtInfo = data.HurtInfos[i];
            var commandData = battleMgr.BattleCommandData.Create();

            // This must be filled before the attribute loop, because the destination case reads
            // petEnterResult from extMap1.
            Utils.KeyValuePairs(extMap1, hurtInfo.ExtMap1);
            commandData.nono = data.Nono;
            commandData.nowbout = nowBoud;
            commandData.subCmd = (int)BattleSubCmd.inPet;

            var destName = "";
            var sourceName = "";

            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attKey = hurtInfo.ExtMap1[j].AttrKey;
                int attValue = hurtInfo.ExtMap1[j].AttrValue;

                switch ((BattleAttributeType)attKey)
                {
                    case BattleAttributeType.sourceIndex:
                        commandData.srcIndex = attValue;
                        tmpSrcIndex = attValue;
                        sourceName = hptab.ContainsKey(tmpSrcIndex) ? hptab[tmpSrcIndex].name : "";
                        break;

                    case BattleAttributeType.destinationIndex:
                        commandData.destIndex = attValue;
                        tmpHpIndex = attValue;
                        // The target name is read before the result branch so the failure report
                        // can name the pet.
                        destName = hptab.ContainsKey(tmpHpIndex) ? hptab[tmpHpIndex].name : "";
                        UpdateDamage(commandData, extMap1, tmpHpIndex);

                        // The result is looked up by key, so it works whether petEnterResult comes
                        // before or after destinationIndex in the list. A value other than 0 or 1,
                        // or a missing key, leaves result unset.
                        if (extMap1.ContainsKey((int)BattleAttributeType.petEnterResult))
                        {
                            if (extMap1[(int)BattleAttributeType.petEnterResult] == 0) // 宠物入场失败
                            {
                                commandData.result = false;

                                if (hptab.ContainsKey(tmpHpIndex))
                                {
                                    hptab[tmpHpIndex].hp = 0;
                                    hptab[tmpHpIndex].isShowHpMp = false;
                                }

                                // Only the local player's own summon changes the active pet index:
                                // failure stores 0 and success below stores the target index.
                                if (battleMgr.Srcindex == commandData.srcIndex)
                                {
                                    battleMgr.setBattlePetIndex(0);
                                }

                                battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_35_PetEnterFailed, sourceName, destName, "");
                            }
                            else if (extMap1[(int)BattleAttributeType.petEnterResult] == 1) // 宠物入场成功
                            {
                                commandData.result = true;

                                if (battleMgr.Srcindex == commandData.srcIndex)
                                {
                                    battleMgr.setBattlePetIndex(tmpHpIndex);
                                }
                            }
                        }
                        break;
                }
            }

            // 显示BUFF信息
            ShowBuffInfo(commandData, hurtInfo);

            // Only the first PetInfo is used; any further entries are ignored.
            var petInfo = hurtInfo.PetInfo.Count > 0 ? hurtInfo.PetInfo[0] : null;

            // 宠物入场处理
            if (commandData.result && petInfo != null)
            {
                commandData.currHp = petInfo.Hp;
                commandData.nowanimationId = petInfo.Ani;
                commandData.destIndex = petInfo.Index;
                commandData.skinMagic = petInfo.By;
                commandData.uId = petInfo.Uid;
                commandData.changeAni = petInfo.ChangeAni;
                commandData.effectSkin = petInfo.AttackEffectId;

                // 处理宠物段位等级
                if (petInfo.PetRank == 0)
                {
                    commandData.petRank = 0;
                }
                else if (petInfo.PetRank == 1) // 宠物渐入佳境皮肤等阶1
                {
                    commandData.petRank = 202000;
                }
                else if (petInfo.PetRank == 2) // 宠物渐入佳境皮肤等阶2
                {
                    commandData.petRank = 202001;
                }
                else if (petInfo.PetRank == 3) // 宠物渐入佳境皮肤等阶3
                {
                    commandData.petRank = 202002;
                }

                // 更新战斗单位数据
                var unitData = battleMgr.SetBattleUnitData(petInfo);
                GameStone.XSingleton<GameStone.BattleMgr>.Singleton.AddBattleUnitData(unitData);

                var unit = new BattleRoundUnitData();
                unit.hp = petInfo.Hp;
                unit.maxHp = petInfo.MaxHp;
                unit.mp = petInfo.Mp;
                unit.maxMp = petInfo.MaxMp;
                unit.petHp = petInfo.PetHp;
                unit.PetMaxHp = petInfo.PetMaxHp;

                // 变身
                if (petInfo.Ani4RidePet == 0)
                {
                    unit.kind = petInfo.Kind;
                }
                else
                {
                    unit.kind = BattleUnitType.USER_ClassType_PLAYER_BATTLE_PETSKIN;
                }

                unit.name = petInfo.Name;
                unit.level = petInfo.Level;
                unit.roleId = petInfo.RoleId;
                unit.isShowHpMp = true;
                unit.isStrikeDed = false; // 宠物入场复活重置死亡状态
                unit.index = petInfo.Index;

                unit.setRunesData(petInfo.RuneList);

                // 属性系数更新
                battleMgr.setNowBattleUnitProperty(unit, petInfo.Kind, petInfo.Earth, petInfo.Water, petInfo.Wind, petInfo.Fire);

                // This replaces any previous entry for this index with the new object, so fields
                // not set above keep BattleRoundUnitData's defaults.
                hptab[petInfo.Index] = unit;
                // Tells the manager that unit data changed after this entry.
                battleMgr.IsupdateUnitData = true;
            }
        }

        // Called once after the loop, after all commands for this record have been created.
        battleMgr.BattleCommandData.HurtAdd();
    }
}
