/*
 * Handles a pet-out record with the same per-entry flow as pet entry: an inPet command per hurt
 * entry, the result read from petEnterResult, and the unit table rebuilt from the first PetInfo.
 * On success it makes sure GameStone's BattleMgr holds a unit at the destination index plus 5. On
 * failure it only zeroes the target; it neither touches the player's pet index nor writes a
 * failure line. The PetInfo block runs whenever PetInfo is present, whatever the result. That
 * block writes the pet-exit report, registers the unit through battleMgr.AddBattleUnitData, and
 * dismisses the out-pet tip for the local player's own pet.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;

// 宠物出场命令处理器
public class PetOutCommandProcessor : BaseCommandProcessor
{
    public PetOutCommandProcessor(Hot_BattleMgr mgr) : base(mgr)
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

            var tmpSrcName = "";

            for (int j = 0; j < hurtInfo.ExtMap1.Count; j++)
            {
                int attKey = hurtInfo.ExtMap1[j].AttrKey;
                int attValue = hurtInfo.ExtMap1[j].AttrValue;

                switch ((BattleAttributeType)attKey)
                {
                    case BattleAttributeType.sourceIndex:
                        commandData.srcIndex = attValue;
                        tmpSrcIndex = attValue;
                        // tmpSrcName feeds the exit report after the attribute loop, so the report
                        // uses the name from the last sourceIndex read in this entry.
                        tmpSrcName = hptab.ContainsKey(tmpSrcIndex) ? hptab[tmpSrcIndex].name : "";
                        break;

                    case BattleAttributeType.destinationIndex:
                        commandData.destIndex = attValue;
                        tmpHpIndex = attValue;

                        UpdateDamage(commandData, extMap1, tmpHpIndex);

                        // Without a petEnterResult key the command keeps its default result, and
                        // the PetInfo block below still runs.
                        if (extMap1.ContainsKey((int)BattleAttributeType.petEnterResult))
                        {
                            if (extMap1[(int)BattleAttributeType.petEnterResult] == 0) // 宠物出场失败
                            {
                                commandData.result = false;

                                if (hptab.ContainsKey(tmpHpIndex))
                                {
                                    hptab[tmpHpIndex].hp = 0;
                                    hptab[tmpHpIndex].isShowHpMp = false;
                                }
                            }
                            else if (extMap1[(int)BattleAttributeType.petEnterResult] == 1) // 宠物出场成功
                            {
                                commandData.result = true;

                                // The null check keeps a second pet unit from being added when one
                                // already exists at that index plus 5.
                                if (GameStone.XSingleton<GameStone.BattleMgr>.Singleton.GetBattleUnit(tmpHpIndex + 5) == null)
                                {
                                    GameStone.XSingleton<GameStone.BattleMgr>.Singleton.AddNewPetData(tmpHpIndex + 5);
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

            // 宠物出场处理
            if (petInfo != null)
            {
                // Compares the pet's RoleId with the logged-in player's, so only a successful exit
                // of the local player's own pet dismisses the tip.
                if (commandData.result && petInfo.RoleId == HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId)
                {
                    battleMgr.TipsDispose(BattleDef.OUT_PET_TIPS);
                }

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
                else if (petInfo.PetRank == 1)
                {
                    commandData.petRank = 202000;
                }
                else if (petInfo.PetRank == 2)
                {
                    commandData.petRank = 202001;
                }
                else if (petInfo.PetRank == 3)
                {
                    commandData.petRank = 202002;
                }

                // 更新战斗单位数据
                var unitData = battleMgr.SetBattleUnitData(petInfo);
                // The report is written for every entry that has PetInfo, whether or not the exit
                // succeeded.
                battleMgr.AddBattleReport(nowBoud, (int)BattleCmdE.Output_36_PetExit, tmpSrcName, petInfo.Name, "");
                battleMgr.AddBattleUnitData(petInfo, unitData);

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

                // This replaces any previous entry at this index with the new object, so fields
                // not set above keep BattleRoundUnitData's defaults.
                hptab[petInfo.Index] = unit;
                battleMgr.IsupdateUnitData = true;
            }
        }

        battleMgr.BattleCommandData.HurtAdd();
    }
}
