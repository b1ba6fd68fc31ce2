/*
 * Loads data/ConfigTaskControl.bin and indexes the rows by their type field rather than an ID.
 * getVO therefore takes a type and returns null when none is configured.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskControlMgr : HotSingleton<ConfigTaskControlMgr>
{
    private Dictionary<int,ConfigTaskControlVO> dic;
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
            Dictionary<int,ConfigTaskControlVO> mdic = new Dictionary<int,ConfigTaskControlVO>();


             // The outer reader sees a record count, then for each record a byte length and that
             // many bytes.
             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTaskControl.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTaskControlVO vo = new ConfigTaskControlVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        // Two rows with the same type make Add throw. The exception leaves dic
                        // unchanged, because the swap happens only after the loop.
                        mdic.Add(vo.type, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTaskControlVO getVO(int key)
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
