/*
 * Carries dialog requests to the dialog window and stores fight dialog group ids per index.
 * TalkParam is a read-only bundle of group id, finish callback and auto-play flag, passed to the
 * window when it opens. PlotGroup maps a fight index to a start or end group id. DialogModel looks
 * one up in OpenDialogInFight and opens it, skipping ids that are not positive.
 */
using ILGame;
using System;
using System.Collections.Generic;
using BrinoVex;

public class TalkParam
{
    int groupId;
    Action onFinish;
    bool autoPlay;

    public int GroupId => groupId;
    public Action OnFinish => onFinish;
    public bool AutoPlay => autoPlay;

    public TalkParam(int groupId, Action onFinish = null, bool autoPlay = true)
    {
        this.groupId = groupId;
        this.onFinish = onFinish;
        this.autoPlay = autoPlay;
    }
}
// 对话组
public class PlotGroup
{
    public int GroupIdPre
    {
        get;
        set;
    }

    // 存进来的时候和状态绑定
    // 保存战斗对话Id
    Dictionary<int, int> groupIdsFightStart = new Dictionary<int, int>();
    Dictionary<int, int> groupIdsFightEnd = new Dictionary<int, int>();

    /// <summary>
    /// startOrEnd 0 selects the start table and any other value selects the end table. Setting the
    /// same index again overwrites it.
    /// </summary>
    public void setFightGroupId(int index, int groupId, int startOrEnd)
    {
        if (startOrEnd == 0)
        {
            groupIdsFightStart[index] = groupId;
        }
        else
        {
            groupIdsFightEnd[index] = groupId;
        }
    }

    public int getStartFightGroupId(int index)
    {
        if (groupIdsFightStart.ContainsKey(index))
        {
            return groupIdsFightStart[index];
        }
        // 0 for an unknown index, which OpenDialog treats as nothing to open.
        return 0;
    }

    public int getFightGroudId(int index, int startOrEnd)
    {
        if (startOrEnd == 0)
        {
            return getStartFightGroupId(index);
        }
        return getEndFightGroupId(index);
    }

    public int getEndFightGroupId(int index)
    {
        if (groupIdsFightEnd.ContainsKey(index))
        {
            return groupIdsFightEnd[index];
        }
        return 0;
    }

    public void reset()
    {
        // Clears only GroupIdPre. The fight tables keep their entries.
        GroupIdPre = 0;
    }
}

/// <summary>
/// 剧情相关model
/// </summary>
public class DialogModel : HotSingleton<DialogModel>
{
    private PlotGroup mCurPlotGroup;

    protected override void Init()
    {
        mCurPlotGroup = new PlotGroup();
    }

    public override void Destroy()
    {
        mCurPlotGroup = null;
    }


    public void Reset()
    {
        mCurPlotGroup?.reset();
    }

    public void OpenDialog(int groupId, Action onFinish, bool autoPlay = true)
    {
        // For ids of 0 or below no window opens and onFinish is never invoked.
        if (groupId > 0)
        {
            Singleton<WindowManager>.Instance.Open<DialogWindow>(new TalkParam(groupId, onFinish, autoPlay));
        }
    }

    public void OpenDialogInFight(int index, int startOrEnd, System.Action onFinish, bool autoPlay = true)
    {
        // Needs mCurPlotGroup from Init, since Destroy sets it to null.
        int id = mCurPlotGroup.getFightGroudId(index, startOrEnd);
        OpenDialog(id, onFinish, autoPlay);
    }

}
