/*
 * Loads data/ConfigTarget.bin into a dictionary keyed by each row's id and answers getVO lookups,
 * returning null for unknown keys. The whole table is read into a local dictionary first and
 * assigned to dic only after every record has parsed, so a failed read keeps the table loaded
 * before.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTargetMgr : HotSingleton<ConfigTargetMgr>
{
    private Dictionary<int,ConfigTargetVO> dic;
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
            Dictionary<int,ConfigTargetVO> mdic = new Dictionary<int,ConfigTargetVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTarget.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    // Each record is prefixed by its byte length and read through a reader of its
                    // own.
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTargetVO vo = new ConfigTargetVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.id, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTargetVO getVO(int key)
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
