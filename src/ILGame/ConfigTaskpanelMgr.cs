/*
 * Loads data/ConfigTaskpanel.bin keyed by ID and splits the main-task rows into those the player
 * can currently see and the rest. GetEffectiveTaskDic filters dic against the player's level and
 * finished tasks. GetNotReachedTaskDic returns every row missing from that result, so it must be
 * called after GetEffectiveTaskDic to be current. Both return reused dictionaries that are cleared
 * and refilled on each call, so callers should not keep them across calls.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskpanelMgr : HotSingleton<ConfigTaskpanelMgr>
{
    private Dictionary<int,ConfigTaskpanelVO> dic;
    /// <summary>
    /// Holds the result of the last GetEffectiveTaskDic call; GetNotReachedTaskDic reads it.
    /// </summary>
    private Dictionary<int, ConfigTaskpanelVO> effectTaskDic = new Dictionary<int, ConfigTaskpanelVO>();
    private Dictionary<int, ConfigTaskpanelVO> notReachedTaskDic = new Dictionary<int, ConfigTaskpanelVO>();
    public override void Destroy()
    {
        if(dic!=null)
        {
            dic.Clear();
        }
    }
    protected override void Init() 
    {

    }


        public void load()
        { 
            Dictionary<int,ConfigTaskpanelVO> mdic = new Dictionary<int,ConfigTaskpanelVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTaskpanel.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTaskpanelVO vo = new ConfigTaskpanelVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.ID, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTaskpanelVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

    /// <summary>
    /// Returns the live table, not a copy.
    /// </summary>
    public Dictionary<int, ConfigTaskpanelVO> AllMainTaskDic
    {
        get
        {
            return dic;
        }
    }

    /// <summary>
    /// A row qualifies when taskName is positive, the player's level is at least transferCondition
    /// (when that is positive), and taskCondition (when positive) is an ended task according to
    /// TaskModel. Example: transferCondition 30 with level 25 excludes the row, while
    /// transferCondition 0 with taskCondition 0 includes it.
    /// </summary>
    public Dictionary<int, ConfigTaskpanelVO> GetEffectiveTaskDic()
    {
        // Cleared first because the previous call returned this same instance.
        effectTaskDic.Clear();
        foreach (KeyValuePair<int, ConfigTaskpanelVO> kv in dic)
        {
            ConfigTaskpanelVO configTaskVO = kv.Value;
            if (configTaskVO.taskName > 0)
            {
                int preTask = configTaskVO.transferCondition;
                if (preTask > 0)
                {
                    if (PlayerModel.Ins.PlayerData.Level >= preTask)
                    {
                        if (configTaskVO.taskCondition > 0)
                        {
                            if (TaskModel.Ins.IsEndTask(configTaskVO.taskCondition))
                            {
                                effectTaskDic.Add(configTaskVO.ID, configTaskVO);
                            }
                        }
                        else
                        {
                            effectTaskDic.Add(configTaskVO.ID, configTaskVO);
                        }
                    }
                }
                else
                {
                    if (configTaskVO.taskCondition > 0)
                    {
                        if (TaskModel.Ins.IsEndTask(configTaskVO.taskCondition))
                        {
                            effectTaskDic.Add(configTaskVO.ID, configTaskVO);
                        }
                    }
                    else
                    {
                        effectTaskDic.Add(configTaskVO.ID, configTaskVO);
                    }
                }
            }
        }

        return effectTaskDic;
    }

    public Dictionary<int, ConfigTaskpanelVO> GetNotReachedTaskDic()
    {
        notReachedTaskDic.Clear();
        // Rows with taskName 0 or below never reach effectTaskDic, so they always appear here.
        foreach (KeyValuePair<int, ConfigTaskpanelVO> kv in dic)
        {
            if (!effectTaskDic.ContainsKey(kv.Key))
            {
                notReachedTaskDic.Add(kv.Key, kv.Value);
            }
        }
        return notReachedTaskDic;
    }

	private void analyse()
	{
    }

    public void complete()
    {
    }
}

}
