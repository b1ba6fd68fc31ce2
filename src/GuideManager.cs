/*
 * Singleton that owns the single active guide group and routes game events to it. Init subscribes
 * handlers that each turn an event into a checkGuide call carrying a GuideEventID and string
 * arguments. When no group is active, or the active one has finished, checkGuide scans
 * GuideModel's guide states for the first unfinished group whose trigger conditions all pass and
 * whose skip conditions do not, and starts it. Otherwise the event goes to the active group's step
 * logic. The enabled flag gates all of this, and logout and Destroy also close the active group.
 */
using ILGame;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

/// <summary>
/// 引导管理类
/// </summary>
public class GuideManager : HotSingleton<GuideManager>
{
    /// <summary>
    /// Starts true, so events are handled even before SwitchGuide is first called.
    /// </summary>
    bool enabled = true;
    public bool m_Enabled => this.enabled;
    protected override void Init()
    {
        addListener();
    }
    void addListener()
    {
        EventDispatcher.AddEventListener<int>(EventID.TASK_MAIN_TASK_FINISH, finishedTask);
        EventDispatcher.AddEventListener(EventID.Guide_Check, checkOtherGuide);
        EventDispatcher.AddEventListener(EventID.Guide_Finished, updateTaskCheck);
        EventDispatcher.AddEventListener<int>(EventID.Guide_Level, levelCheck);
        EventDispatcher.AddEventListener<int>(EventID.Guide_Task, taskCheck);
        EventDispatcher.AddEventListener<string>(EventID.Guide_OpenWindow, openWindowCheck);
        EventDispatcher.AddEventListener<int>(EventID.Guide_ClickTarget, clickCheck);
        // Both click events share one handler, which casts the int payload to a GuideEventID.
        EventDispatcher.AddEventListener<int>(EventID.Guide_ClickScreen, clickCheck);
        EventDispatcher.AddEventListener<int>(EventID.Guide_Step_Finished, finishedGuideStepCheck);
        EventDispatcher.AddEventListener<int>(EventID.Guide_Into_Battle, intoBattleCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Battle_Unit_HP, unitHpCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Battle_Unit_Buff, unitBuffCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Battle_Unit_Death, unitDeathCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Battle_Unit_Round, unitRoundCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Battle_Unit_Camp, unitCampCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Bag_Item_Change, bagItemCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Map_Changed, mapIdCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Not_In_Battle, battleCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Equip, equipCheck);
        EventDispatcher.AddEventListener(EventID.Guide_Map_Npc, npcCheck);
    }

    /// <summary>
    /// Unsubscribes exactly what addListener subscribed and is called from Destroy.
    /// </summary>
    void removeListener()
    {
        EventDispatcher.RemoveEventListener<int>(EventID.TASK_MAIN_TASK_FINISH, finishedTask);
        EventDispatcher.RemoveEventListener(EventID.Guide_Check, checkOtherGuide);
        EventDispatcher.RemoveEventListener(EventID.Guide_Finished, updateTaskCheck);
        EventDispatcher.RemoveEventListener<int>(EventID.Guide_Level, levelCheck);
        EventDispatcher.RemoveEventListener<int>(EventID.Guide_Task, taskCheck);
        EventDispatcher.RemoveEventListener<string>(EventID.Guide_OpenWindow, openWindowCheck);
        EventDispatcher.RemoveEventListener<int>(EventID.Guide_ClickTarget, clickCheck);
        EventDispatcher.RemoveEventListener<int>(EventID.Guide_ClickScreen, clickCheck);
        EventDispatcher.RemoveEventListener<int>(EventID.Guide_Step_Finished, finishedGuideStepCheck);
        EventDispatcher.RemoveEventListener<int>(EventID.Guide_Into_Battle, intoBattleCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Battle_Unit_HP, unitHpCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Battle_Unit_Buff, unitBuffCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Battle_Unit_Death, unitDeathCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Battle_Unit_Round, unitRoundCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Battle_Unit_Camp, unitCampCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Bag_Item_Change, bagItemCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Map_Changed, mapIdCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Not_In_Battle, battleCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Equip, equipCheck);
        EventDispatcher.RemoveEventListener(EventID.Guide_Map_Npc, npcCheck);
    }

    /// <summary>
    /// 引导开关
    /// </summary>
    /// <param name="isOpen"></param>
    public void SwitchGuide(bool isOpen)
    {
        //苹果review 状态不让弹起新手引导
        if (ConfigServiceMgr.Ins.IsIosJudge())
        {
            // In iOS judge mode guiding is turned off and the method returns without closing any
            // active group.
            enabled = false;
            return;
        }

        enabled = isOpen;
        if (!enabled)
        {
            forceCloseGuide();
            return;
        }
        //全引导步骤 达到一定进度，没有继续的必要
        if (checkCloseGuide())
        {
            // Once GuideModel reports the maximum guide finished, guiding is disabled and any
            // active group is closed.
            enabled = false;
            forceCloseGuide();
            return;
        }
        // Nil carries no specific event, so this runs the usual check path and can select a
        // pending group straight away.
        checkGuide(GuideEventID.Nil);
    }

    /// <summary>
    /// 当前所在引导组
    /// </summary>
    Guide m_curGuide;

    /// <summary>
    /// 获取前一步
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool TryGetPreviousGuideStep(out GuideStep step)
    {
        // On success GuideModel is told to move back to the returned step's id. On failure the out
        // step is reset to null.
        if (m_curGuide!=null && m_curGuide.TryGetPreviousGuideStep(out step))
        {
            GuideModel.Ins.GoBackGuideStep(step.Id);
            return true;
        }
        step = null;
        return false;
    }
    

    #region 不同事件触发后检查是否有新手引导需要触发  当前没有引导组会 根据条件选择 下一个引导组
    /// <summary>
    /// 玩家提升等级
    /// </summary>
    /// <param name="level">当前等级</param>
    void levelCheck(int level)
    {
        checkGuide(GuideEventID.Level, level.ToString());
    }

    /// <summary>
    /// 玩家完成任务
    /// </summary>
    /// <param name="taskId">任务ID</param>
    void taskCheck(int taskId)
    {
        checkGuide(GuideEventID.Task, taskId.ToString());
    }

    /// <summary>
    /// 打开指定界面
    /// </summary>
    /// <param name="windowName">界面名</param>
    void openWindowCheck(string windowName)
    {
        checkGuide(GuideEventID.OpenWnd, windowName);
    }

    /// <summary>
    /// 完成指定子引导
    /// </summary>
    /// <param name="guideStepId">完成引导步骤</param>
    void finishedGuideStepCheck(int guideStepId)
    {
        // Passes the finished step id as the GuideFinish argument.
        checkGuide(GuideEventID.GuideFinish, guideStepId.ToString());
    }

    /// <summary>
    /// 点击指定目标
    /// </summary>
    /// <param name="eventID">触发引导的事件ID 目前只有 ClickTarget </param>
    void clickCheck(int eventID)
    {
        checkGuide((GuideEventID)eventID);
    }

    /// <summary>
    /// 进入指定战斗
    /// </summary>
    /// <param name="battleId">战斗ID</param>
    void intoBattleCheck(int battleId)
    {
        checkGuide(GuideEventID.IntoBattle, battleId.ToString());
    }

    /// <summary>
    /// 战斗单位Hp血量变化
    /// </summary>
    void unitHpCheck()
    {
        // The battle, bag, map and equip handlers pass no arguments. When a group is being
        // selected, their predicates use the arguments from the group's config instead.
        checkGuide(GuideEventID.BattleUnitHp);
    }

    /// <summary>
    /// 战斗单位拥有Buff改变
    /// </summary>
    void unitBuffCheck()
    {
        checkGuide(GuideEventID.BattleUnitBuff);
    }

    /// <summary>
    /// 进入战斗或战斗进入回合
    /// </summary>
    void unitRoundCheck()
    {
        checkGuide(GuideEventID.BattleRound);
    }

    /// <summary>
    /// 击飞指定战斗单位
    /// </summary>
    void unitDeathCheck()
    {
        checkGuide(GuideEventID.BattleUnitDeath);
    }

    /// <summary>
    /// 指定阵营战斗单位变化
    /// </summary>
    void unitCampCheck()
    {
        checkGuide(GuideEventID.BattleUnitCampChange);
    }


    /// <summary>
    /// 基础材料变化
    /// </summary>
    void bagItemCheck()
    {
        checkGuide(GuideEventID.BagItem);
    }

    /// <summary>
    /// 地图Id改变
    /// </summary>
    void mapIdCheck()
    {
        checkGuide(GuideEventID.Map);
    }

    /// <summary>
    /// 战斗结束
    /// </summary>
    void battleCheck()
    {
        checkGuide(GuideEventID.NotInBattle);
    }

    void equipCheck()
    {
        checkGuide(GuideEventID.Equip);
    }

    /// <summary>
    /// 引导 人物Buff
    /// </summary>
    public void CheckCustomize_1000Guide()
    {
        // The counter is bumped before the check. The first call therefore makes the
        // Customize_1000 condition pass (counter 1), and later calls make it fail.
        GuideModel.Ins.guideEventID_Customize_1000++;
        checkGuide(GuideEventID.Customize_1000);
    }

    /// <summary>
    /// 引导 宠物Buff
    /// </summary>
    public void CheckCustomize_1001Guide()
    {
        GuideModel.Ins.guideEventID_Customize_1001++;
        checkGuide(GuideEventID.Customize_1001);
    }

    void npcCheck()
    {
        if (m_curGuide == null) return;
        GuideStep step = m_curGuide.GetCurrentGuide();
        if (step == null) return;
        // Retargets only when the current step aims at a scene object that has not been found yet.
        if (step.IsSceneThingTarget && step.TargetObject == null)
        {
            step.UpdateClickTargetObj(true);
        }
    }

    /// <summary>
    /// 检查新手引导 是否触发
    /// </summary>
    /// <param name="eventID">触发引导的事件ID</param>
    /// <param name="param">触发引导的事件参数</param>
    void checkGuide(GuideEventID eventID, params string[] param)
    {
        // With no active group, or a finished one, the event only triggers group selection and is
        // not forwarded to any step.
        if (!enabled) return;
        if (m_curGuide == null)
        {
            checkSelectNewGuide();
            return;
        }

        //一个引导组 完成了 检测下一组引导
        if (m_curGuide.IsFinised)
        {
            checkSelectNewGuide();
            return;
        }
        //检查触发条件
        m_curGuide.CheckTrigger(eventID, param);
    }
    #endregion


    /// <summary>
    /// 检测选择一个新的引导组
    /// </summary>
    void checkSelectNewGuide()
    {
        // The iteration order of GetGuideStateList sets priority: the first unfinished group that
        // qualifies wins and the scan stops.
        foreach (var state in GuideModel.Ins.GetGuideStateList())
        {
            int guideStepId = state.Key;
            bool isFinished = state.Value;
            //查找一个还 没有完成引导组
            if (!isFinished)
            {
                ConfigGuideVO configGuide = ConfigGuideMgr.Ins.GetConfigByGuideId(guideStepId);
                bool validateTrigger = true;
                //这个引导组下子引导的所有触发条件都满足了
                bool isBattleGuide = false;
                for (int i = 0; i < configGuide.triggerCondition.Count; i++)
                {
                    List<string> triggerParam = configGuide.triggerCondition[i];
                    GuideEventID triggerEventId = (GuideEventID)int.Parse(triggerParam[0]);
                    // Element 0 of each condition is the event id and the rest are its arguments;
                    // for example, a row [id, a, b] checks event id with arguments [a, b].
                    string[] triggerArg = triggerParam.GetRange(1, triggerParam.Count - 1).ConvertAll(x => x.ToString()).ToArray();

                    //是引导战斗 需要锁住战斗进度条
                    isBattleGuide = !isBattleGuide ? GuideConditions.CheckGuideBattle(triggerEventId) : true;
                    //检测引导条件是否满足
                    if (!GuideConditions.CheckTrigger(triggerEventId, triggerArg))
                    {
                        validateTrigger = false;
                        break;
                    }
                }
                //还没完成，条件满足，前置条件满足 进行进一步判断 是否跳过改Guide
                if (!isFinished && validateTrigger && !CheckSkipCondition(configGuide))
                {
                    //启动新手引导组
                    Guide guide = new Guide(guideStepId);
                    // The previous group is disposed only after a replacement is chosen, so a
                    // finished group stays in m_curGuide until then.
                    m_curGuide?.Dispose();
                    m_curGuide = guide;

                    // Sends the group's timeStop value with the pause-change event before the
                    // first step begins.
                    if (isBattleGuide)
                    {
                        //锁住战斗进度条
                        EventID.Guide_Battle_Pause_Change.gameEventNotifyAll(configGuide.timeStop);
                    }
                    // Runs after the new group is stored, so events raised while the first step
                    // starts reach this group.
                    guide.BeginGuide();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// ///满足跳过条件则不触发
    /// </summary>
    private bool CheckSkipCondition(ConfigGuideVO configGuide)
    {
        //满足跳过条件则不触发
        for (int i = 0; i < configGuide.skipCondition.Count; i++)
        {
            List<int> skipParam = configGuide.skipCondition[i];
            GuideEventID skipEventId = (GuideEventID)skipParam[0];
            string[] skipArg;
            // For OpenWnd the arguments come from splitting targetPath on '/', not from the
            // condition row. For example, a targetPath of Win/1 gives [Win, 1], which passes while
            // Win is closed.
            if (skipEventId == GuideEventID.OpenWnd)
            {
                skipArg = configGuide.targetPath.Split('/');
            }
            else
            {
                skipArg = skipParam.GetRange(1, skipParam.Count - 1).ConvertAll(x => x.ToString()).ToArray();
            }
            Log.Zero1($"引导 {configGuide.id} 开始跳过条件检测");
            // One passing skip condition is enough to skip the group.
            if (GuideConditions.CheckTrigger(skipEventId, skipArg))
            {
                Log.Zero1($"引导 {configGuide.id} 跳过条件检测成功");
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 任务完成
    /// 进入战斗
    /// </summary>
    /// <param name="taskId"></param>
    void finishedTask(int taskId)
    {
        //任务完成事件
        EventID.Guide_Task.gameEventNotifyAll(taskId);
    }

    /// <summary>
    /// 有引导组已经完成
    /// 通知自定义触发条件更新
    /// </summary>
    void updateTaskCheck()
    {
        // After a group finishes, this re-runs the check, which selects the next group because the
        // active one is now finished.
        checkGuide(GuideEventID.Nil);
    }

    /// <summary>
    /// 开启额外引导界面
    /// </summary>
    public void CheckOpenNewGuideWindow()
    {
        // Only disables guiding; it does not close an active group.
        if (ConfigServiceMgr.Ins.IsIosJudge())
        {
            enabled = false;
        }
    }

    /// <summary>
    /// 通知 有其他引导组刷新目标位置
    /// </summary>
    void checkOtherGuide()
    {
        // Skipped while disabled. Otherwise it asks the active group's current step to recompute
        // its target.
        if (!enabled) return;
        m_curGuide?.UpdateTargetPos();
    }

    #region 退出登录，销毁相关 方法
    /// <summary>
    /// 退出登录
    /// </summary>
    public void OnLogoutBack()
    {
        enabled = false;
        forceCloseGuide();
    }

    /// <summary>
    /// Disposes the active group, if any, and broadcasts Guide_Close even when none was active.
    /// </summary>
    void forceCloseGuide()
    {
        if (m_curGuide != null)
        {
            m_curGuide.Dispose();
            m_curGuide = null;
        }
        EventID.Guide_Close.gameEventNotifyAll();
    }

    bool checkCloseGuide()
    {
        return GuideModel.Ins.FinishedMaxGuide();
    }
    /// <summary>
    /// 退出游戏
    /// </summary>
    public override void Destroy()
    {
        // Disables and closes first, so no handler can start a group before the listeners are
        // removed.
        enabled = false;
        forceCloseGuide();
        removeListener();
    }
    #endregion

    public int GetCurrentGuideGroupId()
    {
        // -1 means no group is active. A finished group still reports its id until it is replaced
        // or closed.
        if (m_curGuide == null) return -1;
        return m_curGuide.Id;
    }
}
