/*
 * Loads data/ConfigTaskQuestRewards.bin keyed by id. On the first getAwardList call, it groups
 * reward entries by numberTasks. The grouped cache is built once from whatever dic holds at that
 * moment.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskQuestRewardsMgr : HotSingleton<ConfigTaskQuestRewardsMgr>
{
    private Dictionary<int,ConfigTaskQuestRewardsVO> dic;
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
            Dictionary<int,ConfigTaskQuestRewardsVO> mdic = new Dictionary<int,ConfigTaskQuestRewardsVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTaskQuestRewards.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTaskQuestRewardsVO vo = new ConfigTaskQuestRewardsVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.id, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTaskQuestRewardsVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
    }

    public void complete()
    {
    }

    /// <summary>
    /// Null until the first getAwardList call; keyed by numberTasks.
    /// </summary>
    Dictionary<int,List<List<int>>> awardDic;

    public List<List<int>> getAwardList(int numberTasks)
    {
	    if(awardDic == null)
	    {
	    	awardDic = new Dictionary<int, List<List<int>>>();
	    	foreach (var item in dic)
	    	{
            	// Every numberTasks value gets a key. A count whose rows all have zero weight or
            	// no rewards therefore returns an empty list, while an unknown count returns null.
            	if(!awardDic.ContainsKey(item.Value.numberTasks))
            	{
            	    awardDic[item.Value.numberTasks] = new List<List<int>>();
            	}

            	// Only the first reward entry of each row is taken. Example: rows A (weight 5) and
            	// B (weight 0), both for numberTasks 3, give a list holding just A's rewards[0].
            	if (item.Value.weight > 0 && item.Value.rewards.Count > 0)
            	{
            		awardDic[item.Value.numberTasks].Add(item.Value.rewards[0]); 
            	}	
	    	}
	    }
	    
	    if(awardDic.ContainsKey(numberTasks))
        {
            return awardDic[numberTasks];
        }
	    
	    return null;
    }

}

}
