/*
 * Maps each GuideEventID to a predicate over string arguments read from guide config. GuideManager
 * uses these predicates to decide whether a guide group may start and whether it should be
 * skipped. The static constructor fills the table once, and CheckTrigger returns false for events
 * that have no entry. Battle predicates first reject non-battle, playback and PVP states, and most
 * take an optional special battle id as the first argument, where a positive value must match the
 * current one. BattleGuideSet marks battle events, and GetGuideTargetIndex turns a target
 * parameter into a list index by its type.
 */
using GameStone;
using ILGame;
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;
using BattleUnit = GameStone.BattleUnit;
using SceneMgr = GameStone.SceneMgr;

/// <summary>
/// 新手引导触发参数校验类
/// </summary>
public class GuideConditions
{
    /// <summary>
    /// 参数校验函数字典
    /// </summary>
    static Dictionary<GuideEventID, Func<string[], bool>> conditionCheckFunc;

    /// <summary>
    /// 战斗引导事件类型
    /// </summary>
    static HashSet<GuideEventID> BattleGuideSet;
    static GuideConditions()
    {
        // A group with any trigger event in this set is treated as a battle guide, and
        // GuideManager sends Guide_Battle_Pause_Change before starting it.
        BattleGuideSet = new HashSet<GuideEventID>
        {
            GuideEventID.IntoBattle,
            GuideEventID.BattleUnitHp,
            GuideEventID.BattleUnitBuff,
            GuideEventID.BattleUnitCampChange,
            GuideEventID.BattleRound,
            GuideEventID.BattleUnitDeath,
        };

        #region 数据初始化
        conditionCheckFunc = new Dictionary<GuideEventID, Func<string[], bool>>();
        //引导进度
        conditionCheckFunc.Add(GuideEventID.GuideFinish, param =>
         {
             int guideId;
             // param[0] is a guide group id, and the result is that group's finished state in
             // GuideModel.
             if (int.TryParse(param[0],out guideId))
             {
                 return GuideModel.Ins.GetGuideState(guideId);
             }
             Log.ZeroError("引导条件异常"+ GuideEventID.GuideFinish);
             return false;
         });
        //等级
        conditionCheckFunc.Add(GuideEventID.Level, param =>
        {
            int level;
            if (int.TryParse(param[0], out level))
            {
                // Passes once the player's level is at least the configured level, and fails while
                // player data is not loaded.
                return PlayerModel.Ins.PlayerData != null && PlayerModel.Ins.PlayerData.Level >= level;
            }
            Log.ZeroError("引导条件异常" + GuideEventID.Level);
            return false;
        });
        //任务
        conditionCheckFunc.Add(GuideEventID.Task, param =>
        {
            // One finished task step from the list is enough. An unparsable entry stops the scan
            // with false unless an earlier entry already returned true.
            if (param.Length > 0)
            {
                for (int i = 0; i < param.Length; i++)
                {
                    int taskStep;
                    if (int.TryParse(param[i], out taskStep))
                    {
                        if (TaskModel.Ins.IsEndTaskStep(taskStep))
                            return true;
                    }
                    else
                    {
                        Log.ZeroError("引导 完成指定任务 条件异常");
                        break;
                    }
                }
            }
            return false;
        });
        //界面
        conditionCheckFunc.Add(GuideEventID.OpenWnd, param =>
        {
            // With one argument the window must be open. A second argument of 0 also requires it
            // open, and any other number requires it closed; for example, arguments name and 1
            // pass only while that window is closed.
            if (param.Length < 2)
                return Singleton<WindowManager>.Instance.IsOpenWindow(param[0]);
            else
                return int.Parse(param[1]) == 0 ? Singleton<WindowManager>.Instance.IsOpenWindow(param[0]) :
                !Singleton<WindowManager>.Instance.IsOpenWindow(param[0]);
        });

        //战斗
        conditionCheckFunc.Add(GuideEventID.IntoBattle, param =>
        {
            if (!SettingModel.Ins.returnIsBattle())
                return false;
            if (SettingModel.Ins.IsPlaybackBattle || SettingModel.Ins.IsPVP)
                return false;
            // A listed id passes if it is 0 or below, which matches any battle, or if it equals
            // the current special battle id. With no ids, any battle with a positive
            // CurrentBattleId passes.
            if (param.Length > 0)
            {
                bool bo = false;
                for (int s = 0; s < param.Length; s++)
                {
                    int idx = int.Parse(param[s]);
                    if (idx <= 0 || idx == Hot_BattleMgr.Ins.CurrentSpecialBattleId)
                    {
                        bo = true;
                        break;
                    }
                }
                return bo;
            }
            return Hot_BattleMgr.Ins.CurrentBattleId > 0;
        });
        //战斗单位Hp血量小于等于指定百分比
        conditionCheckFunc.Add(GuideEventID.BattleUnitHp, param =>
        {
            if (!SettingModel.Ins.returnIsBattle())
                return false;
            if (SettingModel.Ins.IsPlaybackBattle || SettingModel.Ins.IsPVP)
                return false;
            // Expects exactly three arguments: special battle id, unit site and an hp threshold in
            // ten-thousandths.
            if (param.Length != 3)
            {
                Log.ZeroError("引导条件异常" + GuideEventID.BattleUnitHp);
                return false;
            }

            // An empty first argument means no battle restriction, since it parses to 0.
            int tempSpecialBattleId = param.Length >0 && !string.IsNullOrEmpty(param[0]) ? int.Parse(param[0]) : 0;
            if (tempSpecialBattleId > 0 && tempSpecialBattleId != Hot_BattleMgr.Ins.CurrentSpecialBattleId)
                return false;

            int site = int.Parse(param[1]);
            BattleUnit unit = XSingleton<BattleMgr>.Singleton.GetBattleUnit(site);
            if (unit == null) return false;
            // The hp ratio is scaled to ten-thousandths and truncated. For example, 350 of 1000 hp
            // gives 3500, so a threshold of 3500 passes and 3499 does not.
            int guideNum = int.Parse(param[2]);
            //万分比
            return (int)(((float)unit.data.hp / unit.data.maxHp)*10000) <= guideNum; 
        });
        //战斗单位拥有指定 BuffId
        conditionCheckFunc.Add(GuideEventID.BattleUnitBuff, param =>
        {
            if (!SettingModel.Ins.returnIsBattle())
                return false;
            if (SettingModel.Ins.IsPlaybackBattle || SettingModel.Ins.IsPVP)
                return false;

            if (param.Length != 3)
            {
                Log.ZeroError("引导条件异常" + GuideEventID.BattleUnitHp);
                return false;
            }

            int tempSpecialBattleId = param.Length > 0 && !string.IsNullOrEmpty(param[0]) ? int.Parse(param[0]) : 0;
            if (tempSpecialBattleId > 0 && tempSpecialBattleId != Hot_BattleMgr.Ins.CurrentSpecialBattleId)
                return false;

            int site = int.Parse(param[1]);
            // The buff must appear in the site's list in BoutSaveBuffDic. If the site also has an
            // entry in OldBuffDic, the buff must be absent there, so only a buff not already held
            // passes.
            Dictionary<int, List<int>> buffRounds = Hot_BattleMgr.Ins.BoutSaveBuffDic;
            var oldBuffs = Hot_BattleMgr.Ins.OldBuffDic;
            if (!buffRounds.ContainsKey(site)) return false;
            int buffId = int.Parse(param[2]);
            bool result = buffRounds[site].FindIndex(x => x == buffId) >= 0;
            if (oldBuffs.ContainsKey(site))
                return result && !oldBuffs[site].Contains(buffId);
            return result;
        });
        //第几回合
        conditionCheckFunc.Add(GuideEventID.BattleRound, param =>
        {
            if (!SettingModel.Ins.returnIsBattle())
                return false;
            if (SettingModel.Ins.IsPlaybackBattle || SettingModel.Ins.IsPVP)
                return false;

            if (param.Length != 2)
            {
                Log.ZeroError("引导条件异常" + GuideEventID.BattleUnitHp);
                return false;
            }

            int tempSpecialBattleId = param.Length > 0 && !string.IsNullOrEmpty(param[0]) ? int.Parse(param[0]) : 0;
            if (tempSpecialBattleId > 0 && tempSpecialBattleId != Hot_BattleMgr.Ins.CurrentSpecialBattleId)
                return false;

            int round = int.Parse(param[1]);
            // Exact match on NowBoud, so it passes only during that one round.
            return Hot_BattleMgr.Ins.NowBoud == round;
        });
        //战斗单位击飞指定单位
        conditionCheckFunc.Add(GuideEventID.BattleUnitDeath, param =>
        {
            if (!SettingModel.Ins.returnIsBattle())
                return false;
            if (SettingModel.Ins.IsPlaybackBattle || SettingModel.Ins.IsPVP)
                return false;

            // Unlike the other battle predicates, this one also requires the battle to be in
            // progress.
            if (!Hot_BattleMgr.Ins.IsBattleunderway)
                return false;
            if (param.Length != 2)
            {
                Log.ZeroError("引导条件异常" + GuideEventID.BattleUnitHp);
                return false;
            }

            int tempSpecialBattleId = param.Length > 0 && !string.IsNullOrEmpty(param[0]) ? int.Parse(param[0]) : 0;
            if (tempSpecialBattleId > 0 && tempSpecialBattleId != Hot_BattleMgr.Ins.CurrentSpecialBattleId)
                return false;

            int site = int.Parse(param[1]);
            BattleUnit unit = XSingleton<BattleMgr>.Singleton.GetBattleUnit(site);
            if (unit == null) return false;
            if (!unit.isDead)
                return false;

            // Passes when the unit at the site is dead and the site is not in DeathFlags.
            return !Hot_BattleMgr.Ins.DeathFlags.Contains(site);
        });

        //玩家拥有指定数量的指定道具
        conditionCheckFunc.Add(GuideEventID.BagItem, param =>
        {
            if (param.Length < 1) { Log.ZeroError("引导条件异常" + GuideEventID.BattleUnitHp); return false; }
            int itemId = int.Parse(param[0]);
            long count = BagModel.Ins.GetBagItemCount(System.Math.Abs(itemId));
            // A positive item id needs at least the count in the second argument, defaulting to 1.
            // A zero or negative id checks the item with the absolute id and passes only when none
            // are held; for example, -5 passes when item 5 has a count of 0.
            int needCount = itemId > 0 ? (param.Length >= 2 ? int.Parse(param[1]) : 1) : 0;
            return itemId <= 0 ? count == 0 : count >= needCount;
        });
        //玩家处于指定地图
        conditionCheckFunc.Add(GuideEventID.Map, param =>
        {
            if (param.Length < 1) { Log.ZeroError("引导条件异常" + GuideEventID.BattleUnitHp); return false; }
            int mapId = int.Parse(param[0]);
            bool isInMap = false;
            // Passes if any listed map id equals the current map.
            for (int i = 0; i < param.Length; i++)
            {
                if (int.Parse(param[i]) == XSingleton<SceneMgr>.Singleton.currentMapId)
                {
                    isInMap = true;
                    break;
                }
            }
            return isInMap;
        });
        //玩家不处于战斗状态
        conditionCheckFunc.Add(GuideEventID.NotInBattle, param =>
            {
                // Ignores its arguments and passes whenever no battle is running.
                return !SettingModel.Ins.returnIsBattle();
            });
        conditionCheckFunc.Add(GuideEventID.Equip, param =>
        {
            if (param.Length < 1) { Log.ZeroError("引导条件异常" + GuideEventID.Equip); return false; }
            return BagModel.Ins.IsEquipByConfigId(int.Parse(param[0]));
        });
        //静默 buff 改变
        conditionCheckFunc.Add(GuideEventID.Customize_1000, param =>
        {
            // Both counters are incremented by GuideManager's CheckCustomize methods. The
            // condition passes only while the counter equals exactly 1, so a second increment
            // stops it passing.
            return GuideModel.Ins.guideEventID_Customize_1000 == 1;
        });
        conditionCheckFunc.Add(GuideEventID.Customize_1001, param =>
        {
            return GuideModel.Ins.guideEventID_Customize_1001 == 1;
        });
        conditionCheckFunc.Add(GuideEventID.ClickScreen, param =>
        {
            // Click events pass unconditionally whenever they are checked.
            return true;
        });
        conditionCheckFunc.Add(GuideEventID.ClickGuideBtn, param =>
        {
            return true;
        });
        #endregion
    }
    public static bool CheckTrigger(GuideEventID eventID, params string[] param)
    {
        Func<string[], bool> funCheck;
        // Events without a registered predicate return false rather than throwing.
        if (conditionCheckFunc.TryGetValue(eventID, out funCheck))
            return funCheck(param);
        return false;
    }

    /// <summary>
    /// 检查是否引导战斗
    /// </summary>
    /// <param name="stepId">引导步骤ID</param>
    /// <returns></returns>
    public static bool CheckGuideBattle(int stepId)
    {
        // Parses the first element of each trigger condition of the step config as an event id,
        // and returns true if any of them is a battle event.
        var guideInfo = ConfigGuideMgr.Ins.getVO(stepId);
        for (int i = 0; i < guideInfo.triggerCondition.Count; i++)
        {
            if(CheckGuideBattle((GuideEventID)int.Parse(guideInfo.triggerCondition[i][0])))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 检查是否引导战斗
    /// </summary>
    /// <param name="eventID">触发引导的事件ID</param>
    /// <returns></returns>
    public static bool CheckGuideBattle(GuideEventID eventID)
    {
        return BattleGuideSet.Contains(eventID);
    }



    /// <summary>
    /// 目标参数的类型 默认 GuideTargetParamType.Index
    /// </summary>
    public static int GetGuideTargetIndex(GuideTargetParamType type, int param)
    {
        // Index passes the value through unchanged. Item, Pet, Partner and MagicGroup treat it as
        // an id and return that entry's position from the matching model. Any other type gives 0.
        switch (type)
        {
            case GuideTargetParamType.Index:
                return param;
            case GuideTargetParamType.Item:
                int itemId = param;
                return HotSingleton<BagModel>.Ins.GetBagItemPos(itemId);
            case GuideTargetParamType.Pet:
                int petId = param;
                return HotSingleton<PetModel>.Ins.getPetListIndexEnemyBaseId(petId);
            case GuideTargetParamType.Partner:
                int partnerId = param;
                return HotSingleton<PartnerModel>.Ins.GetPartnerIndex(partnerId);
            case GuideTargetParamType.MagicGroup:
                int magicGroupId = param;
                return HotSingleton<BagModel>.Ins.GetEquipSkillIndexByGroup(magicGroupId);
        }
        return 0;
    }
}
