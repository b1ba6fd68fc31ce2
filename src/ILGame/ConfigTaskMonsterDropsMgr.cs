/*
 * Loads data/ConfigTaskMonsterDrops.bin and keys each row by its task field, so getVO(taskId)
 * returns that task's drop row or null. There can be at most one row per task: a second row with
 * the same task makes Add throw and aborts the load.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskMonsterDropsMgr : HotSingleton<ConfigTaskMonsterDropsMgr>
{
    private Dictionary<int,ConfigTaskMonsterDropsVO> dic;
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
            Dictionary<int,ConfigTaskMonsterDropsVO> mdic = new Dictionary<int,ConfigTaskMonsterDropsVO>();


             // The layout is a record count, then for each record its byte length and bytes. Each
             // record is read through a reader of its own, so a short record cannot consume the
             // next one.
             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTaskMonsterDrops.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTaskMonsterDropsVO vo = new ConfigTaskMonsterDropsVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.task, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTaskMonsterDropsVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
    }

    public void complete()
    {
    }
}

}
