using UnityEngine;
/// <summary>
/// 任务对话
/// </summary>
public class RingTaskTalkParam
{
    public int taskId;
}
