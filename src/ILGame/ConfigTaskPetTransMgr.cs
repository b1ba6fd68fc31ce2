/*
 * Loads data/ConfigTaskPetTrans.bin keyed by Id. Through TaskTransDataDic, it exposes a lazily
 * built dictionary of TaskTransData objects made from those rows. The wrapper dictionary is filled
 * on the first access after load and reused afterwards.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskPetTransMgr : HotSingleton<ConfigTaskPetTransMgr>
{
    private Dictionary<int,ConfigTaskPetTransVO> dic;
    /// <summary>
    /// Uses the same keys as dic.
    /// </summary>
    private Dictionary<int, TaskTransData> taskTransDataDic = new Dictionary<int, TaskTransData>();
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
            Dictionary<int,ConfigTaskPetTransVO> mdic = new Dictionary<int,ConfigTaskPetTransVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTaskPetTrans.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTaskPetTransVO vo = new ConfigTaskPetTransVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.Id, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTaskPetTransVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

    /// <summary>
    /// Built only when empty, so it reflects the rows present at its first read. Destroy and later
    /// loads do not refresh it, and an empty table is rebuilt, to nothing, on every read. Reading
    /// it before load fails because dic is still null.
    /// </summary>
    public Dictionary<int, TaskTransData> TaskTransDataDic
    {
        get
        {
            if (taskTransDataDic.Count > 0)
            {
                return taskTransDataDic;
            }
            else
            {
                foreach (var v in dic)
                {
                    TaskTransData data = new TaskTransData(v.Value);
                    taskTransDataDic.Add(v.Key, data);
                }
                return taskTransDataDic;
            }
        }
    }

	private void analyse()
	{
    }

    public void complete()
    {
    }
}

}
