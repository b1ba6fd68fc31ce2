/*
 * Loads the strike table from data/ConfigStrike.bin into a dictionary keyed by each row's ID and
 * serves lookups from it. load must run before getVO or GetAllTabel, because dic stays null until
 * then. Destroy empties the dictionary but keeps the instance, so lookups made afterwards return
 * null.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigStrikeMgr : HotSingleton<ConfigStrikeMgr>
{
    private Dictionary<int,ConfigStrikeVO> dic;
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
            Dictionary<int,ConfigStrikeVO> mdic = new Dictionary<int,ConfigStrikeVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigStrike.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigStrikeVO vo = new ConfigStrikeVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        // Add throws on a repeated ID. That aborts the load and leaves the
                        // previous dic in place, because the swap happens only after the loop.
                        mdic.Add(vo.ID, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigStrikeVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
    }

    public void complete()
    {
    }

    public Dictionary<int, ConfigStrikeVO> GetAllTabel()
    {
        return dic;
    }

}

}
