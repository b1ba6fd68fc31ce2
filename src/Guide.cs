/*
 * Runs one guide group as an ordered series of steps. The constructor copies the group's step ids
 * from ConfigGuideMgr. BeginGuide starts the first step, and each CheckTrigger call either moves
 * on once the current step reports IsFinised or hands the event to that step's own finish check.
 * Only one GuideStep is live at a time: m_curStep, with its position m_curStepIdx in m_stepList.
 * When the index runs past the list, finished marks the group done, reports it through the guide
 * proxy, closes the last step and broadcasts Guide_Finished.
 */
using System;
using System.Collections.Generic;
using ILGame;
using Zero;
using BrinoVex;

/// <summary>
/// 引导组管控
/// </summary>
public class Guide
{
    /// <summary>
    /// 引导组ID
    /// </summary>
    int m_id;
    /// <summary>
    /// 引导组ID
    /// </summary>
    public int Id { get => m_id; }



    /// <summary>
    /// 当前子引导步骤索引
    /// </summary>
    private int m_curStepIdx;

    /// <summary>
    /// 当前子引导
    /// </summary>
    private GuideStep m_curStep;

    /// <summary>
    /// 子引导组
    /// </summary>
    private List<int> m_stepList;

    /// <summary>
    /// 当前引导组是否完成所有引导
    /// </summary>
    private bool m_isFinised;

    /// <summary>
    /// 当前引导组是否完成所有引导
    /// </summary>
    public bool IsFinised { get => m_isFinised; }


    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="guideId">
    /// 引导组ID
    /// </param>
    public Guide(int guideId)
    {
        m_id = guideId;
        m_curStep = null;
        // -1 means no step has begun yet. CheckTrigger does nothing until BeginGuide sets the
        // index to 0 and creates a step.
        m_curStepIdx = -1;

        m_isFinised = false;

        this.m_stepList = new List<int>();
        // Step ids keep the order the config list returns, and that order is the order the steps
        // run in.
        List<ConfigGuideVO> configList = ConfigGuideMgr.Ins.GetConfigListByGuideId(guideId);
        for (int i = 0; i < configList.Count; i++)
        {
            this.m_stepList.Add(configList[i].id);
        }
    }

    public GuideStep GetCurrentGuide()
    {
        return m_curStep;
    }

    /// <summary>
    /// 引导开始
    /// </summary>
    public void BeginGuide()
    {
        m_curStepIdx = 0;
        // Index 0 is read unconditionally, so the group must have at least one configured step.
        m_curStep = new GuideStep(this,m_stepList[m_curStepIdx], m_curStepIdx);
        m_curStep.Begin();

        //背景音乐
        if (m_curStep.ConfigGuide.bgm > 0)
        {
            // Only the first step's bgm is played here. A value of 0 or below leaves the music
            // unchanged.
            GlobalMgr.sceneMgr.PlayBgm(m_curStep.ConfigGuide.bgm);
        }
    }
    /// <summary>
    /// 获取前一个引导步骤
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool TryGetPreviousGuideStep(out GuideStep step)
    {
        // Steps back by building the previous step, making it current and recomputing its click
        // target. It is kept only if a ClickTarget resolves; otherwise the index and the old step
        // are restored. Example: from index 2 the index drops to 1, and if step 1 finds no target
        // it goes back to 2.
        if (m_curStepIdx > 0)
        {
            m_curStepIdx--;
            step = new GuideStep(this, m_stepList[m_curStepIdx], m_curStepIdx);
            GuideStep cur = m_curStep;
            m_curStep = step;
            UpdateTargetPos();
            if (m_curStep.ClickTarget != null)
            {
                return true;
            }
            m_curStepIdx++;
            m_curStep = cur;
            return false;
        }
        step = null;
        return false;
    }


    /// <summary>
    /// 检查当前步骤条件是否触发
    /// </summary>
    /// <param name="eventID">触发引导的事件ID</param>
    /// <param name="triggerParam">触发引导的事件参数</param>
    public void CheckTrigger(GuideEventID eventID, params string[] param)
    {
        if (m_curStep != null)
        {
            //步骤启动状态 并且 触发条件满足 跳转到下一步
            if (m_curStep.IsFinised)
            {
                // The event that arrives after a step finished is passed straight to the new step,
                // so the same event can also complete it.
                nextStep(eventID, param);
            }
            else
            {
                m_curStep.CheckFinishTrigger(eventID, param);
            }
        }
    }


    /// <summary>
    /// 下一步引导
    /// </summary>
    /// <param name="eventID">触发引导的事件ID</param>
    /// <param name="triggerParam">触发引导的事件参数</param>
    private void nextStep(GuideEventID eventID, params string[] param)
    {
        // Example: with 3 steps and index 2, the index becomes 3 and the group finishes instead of
        // opening a step.
        m_curStepIdx++;
        if (m_curStepIdx < m_stepList.Count)
        {
            m_curStep?.CloseGuideStep();
            m_curStep = new GuideStep(this, m_stepList[m_curStepIdx], m_curStepIdx);
            m_curStep.CheckFinishTrigger(eventID, param);
        }
        else
        {
            finished();
        }
    }

    /// <summary>
    /// 此引导组完成
    /// </summary>
    private void finished()
    {
        // The flag is set first, so GuideManager sees the group as finished and selects another
        // group on the next event.
        m_isFinised = true;

        GuideModel.Ins.SetFinishedGuide(m_id);
        ProxyMgr.Ins.guideProxy.ReqFinishGuideStep(m_id);

        m_curStep?.CloseGuideStep();

        EventID.Guide_Finished.gameEventNotifyAll();
    }

    /// <summary>
    /// 可能有更新 重新计算目标位置
    /// </summary>
    public void UpdateTargetPos()
    {
        // Called after stepping back and when GuideManager relays a target-position refresh.
        m_curStep?.UpdateClickTargetObj(true);
    }

    /// <summary>
    /// 销毁
    /// </summary>
    public void Dispose()
    {
        // Marks the group finished so GuideManager replaces it, but does not record completion in
        // GuideModel or send it to the server.
        m_isFinised = true;
        if (m_curStep != null)
        {
            m_curStep.CloseGuideStep();
            m_curStep = null;
        }
    }
}
