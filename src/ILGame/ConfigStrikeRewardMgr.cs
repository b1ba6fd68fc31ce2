/*
 * Loads the strike reward table from data/ConfigStrikeReward.bin keyed by ID and builds the reward
 * list for it. getAwardList always starts from row 1's reward entries. When an activity flag is
 * given, it appends the extra drops that ConfigActivityDropsMgr returns.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigStrikeRewardMgr : HotSingleton<ConfigStrikeRewardMgr>
{
    private Dictionary<int,ConfigStrikeRewardVO> dic;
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
            Dictionary<int,ConfigStrikeRewardVO> mdic = new Dictionary<int,ConfigStrikeRewardVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigStrikeReward.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigStrikeRewardVO vo = new ConfigStrikeRewardVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.ID, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigStrikeRewardVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
    }

    public void complete()
    {
    }

    public Dictionary<int, ConfigStrikeRewardVO> GetAllTabel()
    {
        return dic;
    }

    /// <summary>
    /// Row 1 must exist, or the indexer throws. Example: a nonzero flag with two activity drops
    /// yields row 1's rewards followed by those two. A zero flag, or no drops, returns row 1's own
    /// list.
    /// </summary>
    public List<List<int>> getAwardList(int isActivityDrops)
    {
        if (isActivityDrops != 0)
        {
	        var dataList = ConfigActivityDropsMgr.Ins.activityDropsTypeList(19, 1, isActivityDrops);
	        if (dataList.Count > 0)
	        {
	            // A new list is built so the activity drops are not appended into the configured
	            // reward list itself.
	            var tempList = new List<List<int>>();
	            tempList.AddRange(dic[1].reward);
	            tempList.AddRange(dataList);
	            return tempList;
	        }
        }

        return dic[1].reward;
    }

}

}
